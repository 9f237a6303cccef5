/*
 * Protobuf-net contract without data members; only extension data, if any, is ever serialized.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SApplyJoinCountry : IExtensible
{

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
