/*
 * Holds a full hero: a nested HeroBase, talent totals, a HeroSkill list with three skill ids, and
 * god id, level and elite. It also has a training count with its HeroTraining list, a long run of
 * add* stat bonuses, and current hp and mp.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class Hero : IExtensible
{
	/// <summary>
	/// Nested message; when null it is left off the wire entirely.
	/// </summary>
	[ProtoMember(1)] public HeroBase @base { get; set; }
	/// <summary>
	/// Every int from here on starts at -1 to match DefaultValue. So -1 is never serialized and an
	/// absent field reads back as -1, while zero, unlike in plain fields, is written.
	/// </summary>
	[ProtoMember(2), DefaultValue(-1)] public int allTalent { get; set; } = -1;
	/// <summary>
	/// Get-only list: deserializing appends HeroSkill entries to it, so merging into an existing
	/// Hero adds to its skills rather than replacing them.
	/// </summary>
	[ProtoMember(3)] public List<HeroSkill> skills { get; } = new List<HeroSkill>();
	[ProtoMember(4), DefaultValue(-1)] public int skillid1 { get; set; } = -1;
	[ProtoMember(5), DefaultValue(-1)] public int skillid2 { get; set; } = -1;
	[ProtoMember(6), DefaultValue(-1)] public int skillid3 { get; set; } = -1;
	[ProtoMember(7), DefaultValue(-1)] public int remainTalent { get; set; } = -1;
	[ProtoMember(8), DefaultValue(-1)] public int godId { get; set; } = -1;
	[ProtoMember(9), DefaultValue(-1)] public int godLevel { get; set; } = -1;
	[ProtoMember(10), DefaultValue(-1)] public int godElite { get; set; } = -1;
	[ProtoMember(11), DefaultValue(-1)] public int trainingCount { get; set; } = -1;
	/// <summary>
	/// Same append-in-place rule for HeroTraining entries; an empty list writes nothing.
	/// </summary>
	[ProtoMember(12)] public List<HeroTraining> trainingPowers { get; } = new List<HeroTraining>();
	[ProtoMember(13), DefaultValue(-1)] public int addHp { get; set; } = -1;
	[ProtoMember(14), DefaultValue(-1)] public int addMagic { get; set; } = -1;
	[ProtoMember(15), DefaultValue(-1)] public int addStr { get; set; } = -1;
	[ProtoMember(16), DefaultValue(-1)] public int addAgi { get; set; } = -1;
	[ProtoMember(17), DefaultValue(-1)] public int addIlt { get; set; } = -1;
	[ProtoMember(18), DefaultValue(-1)] public int addMove { get; set; } = -1;
	[ProtoMember(19), DefaultValue(-1)] public int addAttk { get; set; } = -1;
	[ProtoMember(20), DefaultValue(-1)] public int addDef { get; set; } = -1;
	[ProtoMember(21), DefaultValue(-1)] public int addCritical { get; set; } = -1;
	[ProtoMember(22), DefaultValue(-1)] public int addToughness { get; set; } = -1;
	[ProtoMember(23), DefaultValue(-1)] public int addFrozenDef { get; set; } = -1;
	[ProtoMember(24), DefaultValue(-1)] public int addBurningDef { get; set; } = -1;
	[ProtoMember(25), DefaultValue(-1)] public int addPosionDef { get; set; } = -1;
	[ProtoMember(26), DefaultValue(-1)] public int addParalysisDef { get; set; } = -1;
	[ProtoMember(27), DefaultValue(-1)] public int addStiffDef { get; set; } = -1;
	/// <summary>
	/// curHp and curMp sit at numbers 28 and 29 between the defense and status fields; field
	/// numbers, not property order, decide the wire layout.
	/// </summary>
	[ProtoMember(28), DefaultValue(-1)] public int curHp { get; set; } = -1;
	[ProtoMember(29), DefaultValue(-1)] public int curMp { get; set; } = -1;
	[ProtoMember(30), DefaultValue(-1)] public int addFrozen { get; set; } = -1;
	[ProtoMember(31), DefaultValue(-1)] public int addBurning { get; set; } = -1;
	[ProtoMember(32), DefaultValue(-1)] public int addPosion { get; set; } = -1;
	[ProtoMember(33), DefaultValue(-1)] public int addParalysis { get; set; } = -1;
	[ProtoMember(34), DefaultValue(-1)] public int addDodgeDis { get; set; } = -1;
	[ProtoMember(35), DefaultValue(-1)] public int addDodgeTime { get; set; } = -1;

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
