/*
 * Counts total and new mail for a type, with all three fields required and always serialized.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class MailNum : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int numAll { get; set; }
	[ProtoMember(2, IsRequired = true)] public int numNew { get; set; }
	[ProtoMember(3, IsRequired = true)] public int type { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
