/*
 * A protobuf-net message with two Target references, two always-written ints and two members whose
 * defaults are not zero.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CBuff : IExtensible
{
	[ProtoMember(1)] public Target target { get; set; }
	[ProtoMember(2, IsRequired = true)] public int buffType { get; set; }
	[ProtoMember(3, IsRequired = true)] public int duration { get; set; }
	/// <summary>
	/// The initializer matches DefaultValue, so -1 is not written and a missing field reads back as
	/// -1.
	/// </summary>
	[ProtoMember(4), DefaultValue(-1)] public int speed { get; set; } = -1;
	[ProtoMember(5), DefaultValue(StiffType.NULL)] public StiffType stiffType { get; set; } = StiffType.NULL;
	[ProtoMember(6)] public Target attacker { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
