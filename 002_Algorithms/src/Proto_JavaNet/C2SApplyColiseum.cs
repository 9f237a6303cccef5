/*
 * Protobuf-net contract with two required ints, applyType at tag 1 and heroId at tag 2, both
 * always serialized.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SApplyColiseum : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int applyType { get; set; }
	[ProtoMember(2, IsRequired = true)] public int heroId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
