/*
 * A protobuf-net message with one repeated field, number 1, carrying AreaInfo entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CAreaList : IExtensible
{
	/// <summary>
	/// Get-only, so decoding appends into this list.
	/// </summary>
	[ProtoMember(1)] public List<AreaInfo> areas { get; } = new List<AreaInfo>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
