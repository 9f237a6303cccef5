/*
 * Protobuf message identifying a target by groupId, 64-bit guildId, id, partid and an ACTOR_TYPE;
 * all five are required, so each is written even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class Target : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int groupId { get; set; }
	[ProtoMember(2, IsRequired = true)] public long guildId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int id { get; set; }
	[ProtoMember(4, IsRequired = true)] public int partid { get; set; }
	[ProtoMember(5, IsRequired = true)] public ACTOR_TYPE type { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
