/*
 * Request binding a skill id to slot pos for the hero given by heroMiniId, all three required
 * ints.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SSetHeroSkillPos : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int heroMiniId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int pos { get; set; }
	[ProtoMember(3, IsRequired = true)] public int skillId { get; set; }

	private IExtension extensionObject;
	/// <summary>
	/// Unknown wire fields are held here between a read and a write.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
