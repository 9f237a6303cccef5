/*
 * Pairs a hero id with an exp value as a protobuf-net message; either field is left out when
 * serialized if it holds zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class CountryMissionHero : IExtensible
{
	[ProtoMember(1)] public long heroId { get; set; }
	[ProtoMember(2)] public int exp { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
