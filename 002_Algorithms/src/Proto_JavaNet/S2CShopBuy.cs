/*
 * Protobuf message combining an optional ShopGoodWill object with five required integers
 * (goodwill, itemId, personalNow, shopId, totalNow), each written even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CShopBuy : IExtensible
{
	/// <summary>
	/// Left null when field 1 is absent; its three money fields are separate from the goodwill
	/// integer in field 2.
	/// </summary>
	[ProtoMember(1)] public ShopGoodWill goodWillObj { get; set; }
	[ProtoMember(2, IsRequired = true)] public int goodwill { get; set; }
	[ProtoMember(3, IsRequired = true)] public int itemId { get; set; }
	[ProtoMember(4, IsRequired = true)] public int personalNow { get; set; }
	[ProtoMember(5, IsRequired = true)] public int shopId { get; set; }
	[ProtoMember(6, IsRequired = true)] public int totalNow { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
