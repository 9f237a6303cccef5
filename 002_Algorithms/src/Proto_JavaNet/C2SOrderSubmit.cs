/*
 * Request carrying a repeated list of OrderSubmit messages in field 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SOrderSubmit : IExtensible
{
	/// <summary>
	/// Get-only list that is filled in place, and each entry is encoded as its own field 1 element.
	/// </summary>
	[ProtoMember(1)] public List<OrderSubmit> orders { get; } = new List<OrderSubmit>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
