/*
 * Protobuf-net contract with required ints defineItemId, defineType and shopId and a repeated list
 * of long equipIds.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SItemCompositen : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int defineItemId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int defineType { get; set; }
	/// <summary>
	/// Repeated field at tag 3: items are appended into this list on read, and an empty list writes
	/// nothing.
	/// </summary>
	[ProtoMember(3)] public List<long> equipIds { get; } = new List<long>();
	[ProtoMember(4, IsRequired = true)] public int shopId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
