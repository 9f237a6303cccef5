/*
 * Holds an integer x,y point with both fields required, so the origin still writes both;
 * EmitterCreate and S2CAnimationPlayNotify use it.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class Point : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int x { get; set; }
	[ProtoMember(2, IsRequired = true)] public int y { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
