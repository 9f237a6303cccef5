/*
 * A protobuf-net message whose only field, number 1, repeats FightObj entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CAttritubeNotify : IExtensible
{
	[ProtoMember(1)] public List<FightObj> fightObjs { get; } = new List<FightObj>();

	/// <summary>
	/// Lazily holds wire fields this contract does not declare.
	/// </summary>
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
