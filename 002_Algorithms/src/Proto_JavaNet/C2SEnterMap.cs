/*
 * Protobuf-net contract of three required ints, lineId, mapId and type at tags 1 to 3, each
 * written even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SEnterMap : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int lineId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int mapId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int type { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
