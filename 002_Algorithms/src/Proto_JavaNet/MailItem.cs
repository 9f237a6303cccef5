/*
 * Lists one attached item by model id and count, both required and written even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class MailItem : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int itemCount { get; set; }
	[ProtoMember(2, IsRequired = true)] public int itemModelId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
