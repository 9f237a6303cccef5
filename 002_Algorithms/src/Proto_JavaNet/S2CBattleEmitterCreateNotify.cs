/*
 * A protobuf-net message pairing an optional creator Target with two always-written ints and a
 * repeated list of EmitterCreate entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CBattleEmitterCreateNotify : IExtensible
{
	/// <summary>
	/// Null leaves field 1 out of the encoding.
	/// </summary>
	[ProtoMember(1)] public Target creator { get; set; }
	[ProtoMember(2, IsRequired = true)] public int tableId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int emitterId { get; set; }
	[ProtoMember(4)] public List<EmitterCreate> emitterCreate { get; } = new List<EmitterCreate>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
