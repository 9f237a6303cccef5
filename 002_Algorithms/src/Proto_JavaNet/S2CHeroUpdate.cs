/*
 * A protobuf-net message with one nested Hero in field 1, skipped during encoding when null.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CHeroUpdate : IExtensible
{
	[ProtoMember(1)] public Hero hero { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
