/*
 * Protobuf message carrying the PurchaseOrder list as field 1; entries decode in wire order into
 * the get-only list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2COrderSubmit : IExtensible
{
	[ProtoMember(1)] public List<PurchaseOrder> orders { get; } = new List<PurchaseOrder>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
