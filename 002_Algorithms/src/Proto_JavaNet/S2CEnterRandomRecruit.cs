/*
 * A protobuf-net message with two ints, freeCount and freeTime, both marked required so they are
 * encoded even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CEnterRandomRecruit : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int freeCount { get; set; }
	[ProtoMember(2, IsRequired = true)] public int freeTime { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
