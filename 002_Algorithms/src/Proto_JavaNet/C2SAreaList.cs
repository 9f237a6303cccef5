/*
 * Protobuf-net contract of two required ints; end sits at tag 1 and start at tag 2, and those tags
 * fix the wire layout.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SAreaList : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int end { get; set; }
	[ProtoMember(2, IsRequired = true)] public int start { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
