/*
 * Describes a purchase order: count, item model id, money amount, a long order id, owner name and
 * times.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class PurchaseOrder : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int count { get; set; }
	[ProtoMember(2, IsRequired = true)] public int itemModelId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int money1 { get; set; }
	[ProtoMember(4, IsRequired = true)] public long orderId { get; set; }
	/// <summary>
	/// The only optional field defaults to the empty string, which is skipped on write; the other
	/// fields are required and always sent.
	/// </summary>
	[ProtoMember(5), DefaultValue("")] public string ownerName { get; set; } = "";
	[ProtoMember(6, IsRequired = true)] public int times { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
