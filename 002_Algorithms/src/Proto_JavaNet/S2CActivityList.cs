/*
 * Replies with a get-only list of ActivityObj entries; an empty list is written as no fields at
 * all.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CActivityList : IExtensible
{
	[ProtoMember(1)] public List<ActivityObj> activitys { get; } = new List<ActivityObj>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
