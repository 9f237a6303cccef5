/*
 * Describes an emitter by angle, mouth id and trigger time, with an optional Point position and an
 * optional Target.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class EmitterCreate : IExtensible
{
	/// <summary>
	/// Required ints are written even when zero; position and target are left out while null.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public int angle { get; set; }
	[ProtoMember(2)] public Point position { get; set; }
	[ProtoMember(3, IsRequired = true)] public int mouthId { get; set; }
	[ProtoMember(4, IsRequired = true)] public int triggerTime { get; set; }
	[ProtoMember(5)] public Target target { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
