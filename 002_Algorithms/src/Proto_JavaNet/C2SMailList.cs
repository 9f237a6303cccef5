/*
 * Paged mail list request with page index, page size and an int type, all required fields 1 to 3.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SMailList : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int pageIndex { get; set; }
	[ProtoMember(2, IsRequired = true)] public int pageSize { get; set; }
	/// <summary>
	/// Required, so a type of 0 is still sent.
	/// </summary>
	[ProtoMember(3, IsRequired = true)] public int type { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
