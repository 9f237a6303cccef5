/*
 * Describes a roulette slot: location id, item id, state, and a value with its maxValue, all
 * required ints that are written even when they are zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class RouletteItemInfo : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int locationId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int itemId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int state { get; set; }
	[ProtoMember(4, IsRequired = true)] public int maxValue { get; set; }
	[ProtoMember(5, IsRequired = true)] public int value { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
