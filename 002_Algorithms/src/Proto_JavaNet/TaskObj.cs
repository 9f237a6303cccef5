/*
 * Protobuf message with six required fields for one task's progress; Raid.update copies every
 * field except pointsid into a Raid, casting maxRating to e_type_RaidRating.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class TaskObj : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int allFinishedTimes { get; set; }
	[ProtoMember(2, IsRequired = true)] public int finishedTimes { get; set; }
	[ProtoMember(3, IsRequired = true)] public bool isCanAccepted { get; set; }
	[ProtoMember(4, IsRequired = true)] public int maxPoint { get; set; }
	[ProtoMember(5, IsRequired = true)] public int maxRating { get; set; }
	[ProtoMember(6, IsRequired = true)] public int pointsid { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
