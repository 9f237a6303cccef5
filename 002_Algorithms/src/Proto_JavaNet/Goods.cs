/*
 * Describes a goods listing: a required long id, count, money, tip money, times, owner name and an
 * optional Item.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class Goods : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public long goodsId { get; set; }
	/// <summary>
	/// Fields start at -1 or the empty string, matching their DefaultValue, so those values are
	/// skipped on write and come back when absent.
	/// </summary>
	[ProtoMember(2), DefaultValue(-1)] public int goodsCount { get; set; } = -1;
	[ProtoMember(3), DefaultValue(-1)] public int money1 { get; set; } = -1;
	[ProtoMember(4), DefaultValue(-1)] public int tipMoney1 { get; set; } = -1;
	[ProtoMember(5), DefaultValue(-1)] public int times { get; set; } = -1;
	[ProtoMember(6), DefaultValue("")] public string ownerName { get; set; } = "";
	[ProtoMember(7)] public Item goodsItem { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
