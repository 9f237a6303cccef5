/*
 * A protobuf-net message wrapping a single Country message as field 1, omitted when null.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CCountryInfo : IExtensible
{
	[ProtoMember(1)] public Country countryInfo { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
