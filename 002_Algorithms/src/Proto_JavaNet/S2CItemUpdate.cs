/*
 * A protobuf-net message whose one repeated field, number 1, holds Item entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CItemUpdate : IExtensible
{
	[ProtoMember(1)] public List<Item> items { get; } = new List<Item>();

	/// <summary>
	/// Created on demand to retain undeclared fields.
	/// </summary>
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
