/*
 * Request pairing an item id with an order id, both required longs in fields 1 and 2.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SProvide : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public long itemId { get; set; }
	[ProtoMember(2, IsRequired = true)] public long orderId { get; set; }

	private IExtension extensionObject;
	/// <summary>
	/// Keeps unrecognised fields so that a read followed by a write does not drop them.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
