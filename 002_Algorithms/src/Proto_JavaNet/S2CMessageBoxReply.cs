/*
 * Protobuf message with no declared fields; unknown fields read in are kept in the lazily created
 * extension object.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CMessageBoxReply : IExtensible
{

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
