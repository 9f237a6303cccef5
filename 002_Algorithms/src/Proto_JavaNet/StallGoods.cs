/*
 * Protobuf message with required goodsCount, 64-bit goodsId and money1, plus an optional Item
 * goodsItem that stays null when absent; the required fields are written even at zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class StallGoods : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int goodsCount { get; set; }
	[ProtoMember(2, IsRequired = true)] public long goodsId { get; set; }
	[ProtoMember(3)] public Item goodsItem { get; set; }
	[ProtoMember(4, IsRequired = true)] public int money1 { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
