/*
 * Protobuf message wrapping one Mail object as field 1; it is null when the sender omits it.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CReadMail : IExtensible
{
	[ProtoMember(1)] public Mail mail { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
