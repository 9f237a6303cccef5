/*
 * Pairs a power with its powerValue, both required, so zero values are still put on the wire.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class HeroTraining : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int power { get; set; }
	[ProtoMember(2, IsRequired = true)] public int powerValue { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
