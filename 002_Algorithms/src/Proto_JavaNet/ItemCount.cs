/*
 * Pairs an item id with a count, both required and always written, even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class ItemCount : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int count { get; set; }
	[ProtoMember(2, IsRequired = true)] public int itemID { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
