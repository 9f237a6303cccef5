/*
 * Request carrying a repeated list of item ids as protobuf field 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SItemResolve : IExtensible
{
	/// <summary>
	/// Get-only, so protobuf-net adds decoded ids to this list, and an empty list writes nothing.
	/// </summary>
	[ProtoMember(1)] public List<long> itemIds { get; } = new List<long>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
