/*
 * A protobuf-net message holding two required ints, newRecruitSoulId and recruitSoulId, each
 * written to the wire even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CExchangeSoul : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int newRecruitSoulId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int recruitSoulId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
