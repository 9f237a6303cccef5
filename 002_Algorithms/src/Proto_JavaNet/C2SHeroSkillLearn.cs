/*
 * Protobuf-net contract with required ints heroMiniId at tag 1 and skillId at tag 2, both written
 * even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SHeroSkillLearn : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int heroMiniId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int skillId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
