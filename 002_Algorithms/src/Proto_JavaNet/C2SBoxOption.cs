/*
 * Protobuf-net contract pairing a required messageId with a required option, both ints written
 * even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SBoxOption : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int messageId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int option { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
