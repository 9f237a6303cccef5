/*
 * A protobuf-net message with a required bool isSuccess and a required long itemId, both written
 * even at false or zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CItemInlay : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public bool isSuccess { get; set; }
	[ProtoMember(2, IsRequired = true)] public long itemId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
