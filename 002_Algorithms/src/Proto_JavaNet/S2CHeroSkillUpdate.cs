/*
 * A protobuf-net message holding a single HeroSkill in field 1; null leaves the field out.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CHeroSkillUpdate : IExtensible
{
	[ProtoMember(1)] public HeroSkill skill { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
