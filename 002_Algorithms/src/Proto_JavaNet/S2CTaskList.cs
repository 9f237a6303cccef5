/*
 * Protobuf message carrying a list of TaskObj entries, each of which can be passed to Raid.update.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CTaskList : IExtensible
{
	[ProtoMember(1)] public List<TaskObj> tasks { get; } = new List<TaskObj>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
