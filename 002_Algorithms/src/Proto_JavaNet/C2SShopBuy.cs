/*
 * Purchase request with a required int itemId and a required int num in fields 1 and 2.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SShopBuy : IExtensible
{
	/// <summary>
	/// An int here, unlike the long item ids in the item requests.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public int itemId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int num { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
