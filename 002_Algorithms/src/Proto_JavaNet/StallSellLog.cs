/*
 * Protobuf message with required count, 64-bit itemId, itemModelId and money1, plus a playerName
 * omitted while empty. count and itemId share field numbers with StallSubmit, but money1 is field
 * 4 here and field 3 there.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class StallSellLog : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int count { get; set; }
	[ProtoMember(2, IsRequired = true)] public long itemId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int itemModelId { get; set; }
	[ProtoMember(4, IsRequired = true)] public int money1 { get; set; }
	[ProtoMember(5), DefaultValue("")] public string playerName { get; set; } = "";

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
