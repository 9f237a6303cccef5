/*
 * Records an order id, number and time as required ints, so each one is serialized even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class RouletteInfo : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int orderId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int number { get; set; }
	[ProtoMember(3, IsRequired = true)] public int time { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
