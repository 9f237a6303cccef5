/*
 * Protobuf message repeating the two S2CStallEnd integers and adding a required isOver flag and
 * one optional StallSellLog, which is null when the sender leaves it out.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CStallNotice : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int allMoney1 { get; set; }
	[ProtoMember(2, IsRequired = true)] public int allSellCount { get; set; }
	[ProtoMember(3, IsRequired = true)] public bool isOver { get; set; }
	[ProtoMember(4)] public StallSellLog log { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
