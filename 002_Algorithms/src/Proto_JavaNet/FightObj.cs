/*
 * Snapshots a fight object: target, table id, level, position and facing, hp and magic pairs, move
 * speed, parts, npc id, skills, an opening-animation flag and hero grade. Each numeric field
 * starts at -1, which matches its DefaultValue. As a result, -1 is never put on the wire, and a
 * field that is missing on read stays -1.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class FightObj : IExtensible
{
	[ProtoMember(1)] public Target target { get; set; }
	[ProtoMember(2), DefaultValue(-1)] public int tableId { get; set; } = -1;
	[ProtoMember(3), DefaultValue(-1)] public int level { get; set; } = -1;
	[ProtoMember(4), DefaultValue(-1)] public int px { get; set; } = -1;
	[ProtoMember(5), DefaultValue(-1)] public int py { get; set; } = -1;
	[ProtoMember(6), DefaultValue(-1)] public int posFace { get; set; } = -1;
	[ProtoMember(7), DefaultValue(-1)] public int maxHp { get; set; } = -1;
	[ProtoMember(8), DefaultValue(-1)] public int curHp { get; set; } = -1;
	[ProtoMember(9), DefaultValue(-1)] public int maxMagic { get; set; } = -1;
	[ProtoMember(10), DefaultValue(-1)] public int curMagic { get; set; } = -1;
	[ProtoMember(11), DefaultValue(-1)] public int moveSpeed { get; set; } = -1;
	/// <summary>
	/// Get-only list: deserializing appends PartObj entries into it, and an empty list writes
	/// nothing.
	/// </summary>
	[ProtoMember(13)] public List<PartObj> parts { get; } = new List<PartObj>();
	[ProtoMember(14), DefaultValue(-1)] public int npcId { get; set; } = -1;
	[ProtoMember(15)] public List<HeroSkill> skills { get; } = new List<HeroSkill>();
	/// <summary>
	/// Starts as true to match DefaultValue, so only false is serialized.
	/// </summary>
	[ProtoMember(16), DefaultValue(true)] public bool isPlayOpenAni { get; set; } = true;
	[ProtoMember(17), DefaultValue(-1)] public int heroGrade { get; set; } = -1;

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
