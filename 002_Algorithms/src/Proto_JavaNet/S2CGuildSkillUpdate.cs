/*
 * A protobuf-net message holding one nested GuildSkill in field 1; a null skill is not encoded.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CGuildSkillUpdate : IExtensible
{
	[ProtoMember(1)] public GuildSkill skill { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
