/*
 * A protobuf-net message with three always-encoded ints (numbers 1, 2 and 4) and a repeated
 * FightViewObj list in field 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CBulletHitNotify : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int bulletIndex { get; set; }
	[ProtoMember(2, IsRequired = true)] public int emitterId { get; set; }
	[ProtoMember(3)] public List<FightViewObj> fightViewObjs { get; } = new List<FightViewObj>();
	/// <summary>
	/// The tag number, not declaration order, is what identifies this value on the wire.
	/// </summary>
	[ProtoMember(4, IsRequired = true)] public int mouthId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
