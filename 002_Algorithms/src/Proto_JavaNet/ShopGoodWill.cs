/*
 * Protobuf message of three required integers money1, money2 and money3, each encoded even at
 * zero; S2CShopBuy carries it as goodWillObj.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class ShopGoodWill : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int money1 { get; set; }
	[ProtoMember(2, IsRequired = true)] public int money2 { get; set; }
	[ProtoMember(3, IsRequired = true)] public int money3 { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
