/*
 * Protobuf message with a required integer id and a required bool isMeet, both written even at
 * zero or false.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class WorldMapInfo : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int id { get; set; }
	[ProtoMember(2, IsRequired = true)] public bool isMeet { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
