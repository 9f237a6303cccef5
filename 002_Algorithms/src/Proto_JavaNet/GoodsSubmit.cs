/*
 * Submits an item id, goods count and money amount, all required, so each one is written even when
 * zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class GoodsSubmit : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public long itemId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int goodsCount { get; set; }
	[ProtoMember(3, IsRequired = true)] public int money1 { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
