/*
 * Protobuf message with three required integers, itemId, shopId and totalNow, declared like the
 * same-named fields of S2CShopBuy but without personalNow or goodwill.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CShopItemRefresh : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int itemId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int shopId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int totalNow { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
