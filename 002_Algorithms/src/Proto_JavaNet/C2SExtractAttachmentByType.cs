/*
 * Protobuf-net contract with one required int type at tag 1, always written, including the value
 * 0.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SExtractAttachmentByType : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int type { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
