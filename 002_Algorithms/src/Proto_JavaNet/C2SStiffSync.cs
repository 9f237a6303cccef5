/*
 * Sync message with a required angle, an optional Point and a required roleId in fields 1 to 3.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SStiffSync : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int angle { get; set; }
	/// <summary>
	/// Left null unless set, and a null point is not encoded.
	/// </summary>
	[ProtoMember(2)] public Point point { get; set; }
	[ProtoMember(3, IsRequired = true)] public int roleId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
