/*
 * A protobuf-net message with a long and an int that are always encoded, followed by a repeated
 * list of FightObj entries in field 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CBattleSync : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public long serverTime { get; set; }
	[ProtoMember(2, IsRequired = true)] public int battleLeftTime { get; set; }
	[ProtoMember(3)] public List<FightObj> roles { get; } = new List<FightObj>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
