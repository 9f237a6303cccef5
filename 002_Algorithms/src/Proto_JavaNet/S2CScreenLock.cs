/*
 * Protobuf message with a required integer battleLeftTime and a required bool isLock; both are
 * encoded even at zero or false.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CScreenLock : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int battleLeftTime { get; set; }
	[ProtoMember(2, IsRequired = true)] public bool isLock { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
