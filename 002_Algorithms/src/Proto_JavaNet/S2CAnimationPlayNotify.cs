/*
 * Asks for an animation by id and time, with an optional target, position and angle.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CAnimationPlayNotify : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int animId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int animTime { get; set; }
	[ProtoMember(3)] public Target target { get; set; }
	[ProtoMember(4)] public Point position { get; set; }
	/// <summary>
	/// angle is optional, so zero is left off the wire, while animId and animTime are always
	/// written.
	/// </summary>
	[ProtoMember(5)] public int angle { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
