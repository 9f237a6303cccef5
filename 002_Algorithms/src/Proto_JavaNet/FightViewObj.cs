/*
 * Records one hit in a fight view: target, attacker, hp change, critical and death flags, skill
 * and combo index.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class FightViewObj : IExtensible
{
	[ProtoMember(1)] public Target target { get; set; }
	[ProtoMember(2)] public int hpChange { get; set; }
	[ProtoMember(3)] public bool critical { get; set; }
	/// <summary>
	/// Zero, false and null values are left off the wire and read back as zero, false or null.
	/// </summary>
	[ProtoMember(7)] public Target attacker { get; set; }
	[ProtoMember(8)] public bool isDead { get; set; }
	[ProtoMember(9)] public HeroSkill skill { get; set; }
	[ProtoMember(10)] public int comboIndex { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
