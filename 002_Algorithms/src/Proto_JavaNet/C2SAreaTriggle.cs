/*
 * Protobuf-net contract with an optional nested Point message and required ints roleId and
 * triggleId.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SAreaTriggle : IExtensible
{
	/// <summary>
	/// A null point is omitted when serializing.
	/// </summary>
	[ProtoMember(1)] public Point point { get; set; }
	[ProtoMember(2, IsRequired = true)] public int roleId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int triggleId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
