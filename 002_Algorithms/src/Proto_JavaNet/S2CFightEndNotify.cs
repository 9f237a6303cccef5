/*
 * A protobuf-net message of thirteen required scalars, one bool and twelve ints in fields 1 to 13,
 * followed by repeated ItemCount and HeroInfo lists in fields 14 and 15.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CFightEndNotify : IExtensible
{
	/// <summary>
	/// IsRequired makes every scalar in this class appear on the wire, so a false or zero result is
	/// sent explicitly rather than implied.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public bool isWin { get; set; }
	[ProtoMember(2, IsRequired = true)] public int time { get; set; }
	[ProtoMember(3, IsRequired = true)] public int highestDamage { get; set; }
	[ProtoMember(4, IsRequired = true)] public int partLose { get; set; }
	[ProtoMember(5, IsRequired = true)] public int sceneLose { get; set; }
	[ProtoMember(6, IsRequired = true)] public int score { get; set; }
	[ProtoMember(7, IsRequired = true)] public int rating { get; set; }
	[ProtoMember(8, IsRequired = true)] public int guildManual { get; set; }
	[ProtoMember(9, IsRequired = true)] public int guildLevel { get; set; }
	[ProtoMember(10, IsRequired = true)] public int rewardExp { get; set; }
	[ProtoMember(11, IsRequired = true)] public int roleExp { get; set; }
	[ProtoMember(12, IsRequired = true)] public int money2 { get; set; }
	[ProtoMember(13, IsRequired = true)] public int money3 { get; set; }
	/// <summary>
	/// Get-only lists fill in place on decode; an empty list adds no bytes.
	/// </summary>
	[ProtoMember(14)] public List<ItemCount> ItemList { get; } = new List<ItemCount>();
	[ProtoMember(15)] public List<HeroInfo> HeroList { get; } = new List<HeroInfo>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
