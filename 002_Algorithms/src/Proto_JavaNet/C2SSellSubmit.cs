/*
 * Request carrying repeated GoodsSubmit messages in field 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SSellSubmit : IExtensible
{
	/// <summary>
	/// Read-only reference, so decoded entries are appended to this same instance.
	/// </summary>
	[ProtoMember(1)] public List<GoodsSubmit> goods { get; } = new List<GoodsSubmit>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
