/*
 * Protobuf-net contract with one required long goodsId at tag 1, always serialized including the
 * value 0.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SBuyGoods : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public long goodsId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
