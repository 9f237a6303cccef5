/*
 * A protobuf-net message with a required bool and a required int, so false and zero are still
 * written explicitly.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CHuntUpdate : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public bool isFinish { get; set; }
	[ProtoMember(2, IsRequired = true)] public int taskNum { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
