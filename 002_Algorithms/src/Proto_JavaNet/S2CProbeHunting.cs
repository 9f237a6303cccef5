/*
 * Protobuf message carrying a single HuntingPointInfo as field 1, left null when the field is
 * absent.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CProbeHunting : IExtensible
{
	[ProtoMember(1)] public HuntingPointInfo huntingPointInfo { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
