/*
 * Protobuf message with two required integers, allMoney1 and allSellCount, declared exactly like
 * the first two fields of S2CStallNotice.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CStallEnd : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int allMoney1 { get; set; }
	[ProtoMember(2, IsRequired = true)] public int allSellCount { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
