/*
 * Request wrapping one Point message as protobuf field 1.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SMapMove : IExtensible
{
	/// <summary>
	/// Null until set, and protobuf-net writes nothing for a null point.
	/// </summary>
	[ProtoMember(1)] public Point point { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
