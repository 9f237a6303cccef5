/*
 * Protobuf message carrying only a required integer heroMiniId, written even when it is zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CTriainingReset : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int heroMiniId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
