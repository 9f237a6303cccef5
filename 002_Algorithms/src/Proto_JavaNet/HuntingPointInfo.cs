/*
 * Records money, hunt type and hunt point as required ints, written on every serialization even
 * when they are zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class HuntingPointInfo : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int money { get; set; }
	[ProtoMember(2, IsRequired = true)] public int huntType { get; set; }
	[ProtoMember(3, IsRequired = true)] public int huntPoint { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
