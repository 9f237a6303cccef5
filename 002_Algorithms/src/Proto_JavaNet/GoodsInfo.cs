/*
 * Bundles three money amounts, a hero id and grade, and an item id and count, each optional.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class GoodsInfo : IExtensible
{
	/// <summary>
	/// Every field starts at -1 to match DefaultValue; -1 is never written and an absent field
	/// reads back as -1, so a reader cannot tell the two apart.
	/// </summary>
	[ProtoMember(1), DefaultValue(-1)] public int money1 { get; set; } = -1;
	[ProtoMember(2), DefaultValue(-1)] public int money2 { get; set; } = -1;
	[ProtoMember(3), DefaultValue(-1)] public int money3 { get; set; } = -1;
	[ProtoMember(4), DefaultValue(-1)] public int heroId { get; set; } = -1;
	[ProtoMember(5), DefaultValue(-1)] public int heroGrade { get; set; } = -1;
	[ProtoMember(6), DefaultValue(-1)] public int itemId { get; set; } = -1;
	[ProtoMember(7), DefaultValue(-1)] public int itemCount { get; set; } = -1;

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
