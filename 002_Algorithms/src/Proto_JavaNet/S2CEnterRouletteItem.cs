/*
 * A protobuf-net message whose one member is a repeated list of RouletteItemInfo entries in field
 * 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CEnterRouletteItem : IExtensible
{
	/// <summary>
	/// Starts empty, never null.
	/// </summary>
	[ProtoMember(1)] public List<RouletteItemInfo> rouletteItemInfo { get; } = new List<RouletteItemInfo>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
