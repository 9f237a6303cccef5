/*
 * Protobuf message with optional Target and Point, a required angle, and a speed field that is not
 * required, so a zero speed is not written.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CTurnNotify : IExtensible
{
	[ProtoMember(1)] public Target target { get; set; }
	[ProtoMember(2, IsRequired = true)] public int angle { get; set; }
	[ProtoMember(3)] public Point position { get; set; }
	[ProtoMember(4)] public int speed { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
