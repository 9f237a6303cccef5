/*
 * Carries a list of FightViewObj hit records, appended to on deserialize; an empty list sends no
 * hits at all.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CAnimationDamageNotify : IExtensible
{
	[ProtoMember(1)] public List<FightViewObj> fightViewObjs { get; } = new List<FightViewObj>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
