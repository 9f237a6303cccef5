/*
 * Protobuf message with the same angle, point and target slots as S2CSkillNotify, but fields 3 and
 * 4 are the required integers statusStiff and stiffTime, written even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CStiffSyncNotify : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int angle { get; set; }
	[ProtoMember(2)] public Point point { get; set; }
	[ProtoMember(3, IsRequired = true)] public int statusStiff { get; set; }
	[ProtoMember(4, IsRequired = true)] public int stiffTime { get; set; }
	[ProtoMember(5)] public Target target { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
