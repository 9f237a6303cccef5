/*
 * Carries a file name and raw byte array over protobuf-net; a null name or null data is simply not
 * written.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class DefineMeg : IExtensible
{
	[ProtoMember(1)] public string fileName { get; set; }
	[ProtoMember(2)] public byte[] data { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
