/*
 * A protobuf-net message carrying one nested SceneData in field 1, skipped on write when null.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CEnterMap : IExtensible
{
	[ProtoMember(1)] public SceneData data { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
