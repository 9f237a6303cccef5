/*
 * A protobuf-net message holding one nested CountryMember in field 1, which is left out of the
 * encoding when null.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CCountryMemberInfo : IExtensible
{
	[ProtoMember(1)] public CountryMember contryMember { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
