/*
 * A protobuf-net message carrying a single nested Goods message in field 1, absent from the
 * encoding when null.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CFindGoodsById : IExtensible
{
	[ProtoMember(1)] public Goods goods { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
