/*
 * A protobuf-net message with an always-written int and long followed by two repeated int lists in
 * fields 3 and 4.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CEnterExchangeSoul : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int money { get; set; }
	[ProtoMember(2, IsRequired = true)] public long overTime { get; set; }
	[ProtoMember(3)] public List<int> recruitIds { get; } = new List<int>();
	/// <summary>
	/// Nothing here requires its length to match recruitIds.
	/// </summary>
	[ProtoMember(4)] public List<int> recruitSoulIds { get; } = new List<int>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
