/*
 * A protobuf-net message whose one repeated field lists the Target entries in exitTargets.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CBattleRoleExit : IExtensible
{
	/// <summary>
	/// Never null; decoding adds to the initial empty list.
	/// </summary>
	[ProtoMember(1)] public List<Target> exitTargets { get; } = new List<Target>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
