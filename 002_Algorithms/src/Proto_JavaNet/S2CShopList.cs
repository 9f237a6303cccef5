/*
 * Protobuf message for one shop: required goodwill, refurbishIimeSec and shopId integers plus a
 * ShopItem list; the integers are encoded even at zero, the list only when non-empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CShopList : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int goodwill { get; set; }
	[ProtoMember(2)] public List<ShopItem> items { get; } = new List<ShopItem>();
	[ProtoMember(3, IsRequired = true)] public int refurbishIimeSec { get; set; }
	[ProtoMember(4, IsRequired = true)] public int shopId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
