/*
 * Snapshots a guild: a required id plus name, level, curtExp and maxExp, curManual and maxManual,
 * three money amounts, talent, elite, three fight hero mini ids, prestige, honor scores, lucky and
 * vip level.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class Guild : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public long id { get; set; }
	/// <summary>
	/// Name starts as the empty string and every int as -1, matching their DefaultValue. Values
	/// equal to these defaults are not written, and absent fields keep them on read. A reader
	/// therefore cannot tell an absent field from one set to -1, while zero is always sent.
	/// </summary>
	[ProtoMember(2), DefaultValue("")] public string name { get; set; } = "";
	[ProtoMember(3), DefaultValue(-1)] public int level { get; set; } = -1;
	[ProtoMember(4), DefaultValue(-1)] public int curtExp { get; set; } = -1;
	[ProtoMember(5), DefaultValue(-1)] public int maxExp { get; set; } = -1;
	[ProtoMember(6), DefaultValue(-1)] public int curManual { get; set; } = -1;
	[ProtoMember(7), DefaultValue(-1)] public int maxManual { get; set; } = -1;
	[ProtoMember(8), DefaultValue(-1)] public int money1 { get; set; } = -1;
	[ProtoMember(9), DefaultValue(-1)] public int money2 { get; set; } = -1;
	[ProtoMember(10), DefaultValue(-1)] public int money3 { get; set; } = -1;
	[ProtoMember(11), DefaultValue(-1)] public int talent { get; set; } = -1;
	[ProtoMember(12), DefaultValue(-1)] public int elite { get; set; } = -1;
	/// <summary>
	/// The three fight hero slots are separate fields numbered 13 to 15, not a list.
	/// </summary>
	[ProtoMember(13), DefaultValue(-1)] public int fightHero1MiniId { get; set; } = -1;
	[ProtoMember(14), DefaultValue(-1)] public int fightHero2MiniId { get; set; } = -1;
	[ProtoMember(15), DefaultValue(-1)] public int fightHero3MiniId { get; set; } = -1;
	[ProtoMember(16), DefaultValue(-1)] public int prestige { get; set; } = -1;
	[ProtoMember(17), DefaultValue(-1)] public int honorScores { get; set; } = -1;
	[ProtoMember(18), DefaultValue(-1)] public int lucky { get; set; } = -1;
	[ProtoMember(19), DefaultValue(-1)] public int vipLevel { get; set; } = -1;

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
