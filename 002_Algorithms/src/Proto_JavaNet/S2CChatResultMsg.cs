/*
 * A protobuf-net message with one int, chatCount, marked required so a zero count is still
 * written.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CChatResultMsg : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int chatCount { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
