/*
 * Protobuf-net contract holding a taskId, a repeated list of FightObj, battle type, a long
 * publicDataSender, a remaining-time int and an optional isTeam flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class BattleData : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int taskId { get; set; }
	/// <summary>
	/// Getter-only list: deserialization appends into this instance, and an empty list writes
	/// nothing.
	/// </summary>
	[ProtoMember(2)] public List<FightObj> fightObjs { get; } = new List<FightObj>();
	[ProtoMember(4, IsRequired = true)] public int battleType { get; set; }
	[ProtoMember(5, IsRequired = true)] public long publicDataSender { get; set; }
	[ProtoMember(6, IsRequired = true)] public int battleLeftTime { get; set; }
	[ProtoMember(7)] public bool isTeam { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
