/*
 * A protobuf-net message containing one repeated field, number 1, of WorldMapInfo entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CGetWorldMap : IExtensible
{
	/// <summary>
	/// Decoding appends here, since the property has no setter.
	/// </summary>
	[ProtoMember(1)] public List<WorldMapInfo> worldMapInfo { get; } = new List<WorldMapInfo>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
