/*
 * Protobuf-net contract with one required int taskId, always present on the wire under tag 1.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SEnterRoom : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int taskId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
