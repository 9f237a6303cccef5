/*
 * A protobuf-net message wrapping one nested PurchaseOrder in field 1; a null order is simply not
 * written.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CFindOrderById : IExtensible
{
	[ProtoMember(1)] public PurchaseOrder order { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
