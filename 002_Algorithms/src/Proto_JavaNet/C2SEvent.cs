/*
 * Protobuf-net contract with six required ints, a repeated list of Target and two optional nested
 * Point messages, movePoint and point.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SEvent : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int comboIndex { get; set; }
	[ProtoMember(2, IsRequired = true)] public int emitterId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int endAngle { get; set; }
	[ProtoMember(4, IsRequired = true)] public int eventType { get; set; }
	/// <summary>
	/// Getter-only list: deserialization appends into it, and no entries means nothing is written
	/// for tag 5.
	/// </summary>
	[ProtoMember(5)] public List<Target> hitTargets { get; } = new List<Target>();
	/// <summary>
	/// Null Point values are omitted when writing.
	/// </summary>
	[ProtoMember(6)] public Point movePoint { get; set; }
	[ProtoMember(7)] public Point point { get; set; }
	[ProtoMember(8, IsRequired = true)] public int roleId { get; set; }
	[ProtoMember(9, IsRequired = true)] public int skillId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
