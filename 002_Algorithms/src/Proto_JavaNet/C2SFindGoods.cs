/*
 * Protobuf-net contract for a paged query: required pageIndex and pageSize, four optional rank
 * ints, and optional filters whose default is -1 or an empty name.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SFindGoods : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int pageIndex { get; set; }
	[ProtoMember(2, IsRequired = true)] public int pageSize { get; set; }
	/// <summary>
	/// Plain optional ints: a zero rank is not written and reads back as zero.
	/// </summary>
	[ProtoMember(3)] public int rank_1 { get; set; }
	[ProtoMember(4)] public int rank_2 { get; set; }
	[ProtoMember(5)] public int rank_3 { get; set; }
	[ProtoMember(6)] public int rank_4 { get; set; }
	/// <summary>
	/// Each -1 initializer matches its DefaultValue(-1): a -1 filter is omitted when writing, and
	/// when absent on read the field keeps -1 from the initializer rather than 0.
	/// </summary>
	[ProtoMember(7), DefaultValue(-1)] public int sortType { get; set; } = -1;
	[ProtoMember(8), DefaultValue(-1)] public int grade { get; set; } = -1;
	[ProtoMember(9), DefaultValue("")] public string name { get; set; } = "";
	[ProtoMember(10), DefaultValue(-1)] public int job { get; set; } = -1;
	[ProtoMember(11), DefaultValue(-1)] public int fightValueMin { get; set; } = -1;
	[ProtoMember(12), DefaultValue(-1)] public int fightValueMax { get; set; } = -1;
	[ProtoMember(13), DefaultValue(-1)] public int allMoneyMin { get; set; } = -1;
	[ProtoMember(14), DefaultValue(-1)] public int allMoneyMax { get; set; } = -1;
	[ProtoMember(15), DefaultValue(-1)] public int intensifyMin { get; set; } = -1;
	[ProtoMember(16), DefaultValue(-1)] public int intensifyMax { get; set; } = -1;
	[ProtoMember(17), DefaultValue(-1)] public int attrPowerType { get; set; } = -1;

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
