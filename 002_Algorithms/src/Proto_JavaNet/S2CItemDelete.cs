/*
 * A protobuf-net message with one repeated long field, number 1, listing deleteIds.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CItemDelete : IExtensible
{
	/// <summary>
	/// An empty list encodes no entries.
	/// </summary>
	[ProtoMember(1)] public List<long> deleteIds { get; } = new List<long>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
