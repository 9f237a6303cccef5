/*
 * Protobuf message carrying one Point and one Target, both optional references that stay null when
 * absent from the input.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CMoveStopNotify : IExtensible
{
	[ProtoMember(1)] public Point point { get; set; }
	[ProtoMember(2)] public Target target { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
