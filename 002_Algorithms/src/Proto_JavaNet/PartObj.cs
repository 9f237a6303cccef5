/*
 * Pairs a part id with its hp, both required; FightObj holds a list of these.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class PartObj : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int hp { get; set; }
	[ProtoMember(2, IsRequired = true)] public int partId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
