/*
 * A protobuf-net message with a long guildId and an int roleNum, both marked required so zero
 * values still appear on the wire.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CCheckLogin : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public long guildId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int roleNum { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
