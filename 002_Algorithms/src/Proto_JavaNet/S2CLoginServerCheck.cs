/*
 * A protobuf-net message pairing an optional nested AreaInfo with a required int maxServerId.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CLoginServerCheck : IExtensible
{
	/// <summary>
	/// Null leaves field 1 out.
	/// </summary>
	[ProtoMember(1)] public AreaInfo area { get; set; }
	[ProtoMember(2, IsRequired = true)] public int maxServerId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
