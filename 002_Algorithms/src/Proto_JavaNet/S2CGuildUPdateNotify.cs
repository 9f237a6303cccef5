/*
 * A protobuf-net message wrapping one Guild message in field 1, which is omitted when the property
 * is null.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CGuildUPdateNotify : IExtensible
{
	[ProtoMember(1)] public Guild guild { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
