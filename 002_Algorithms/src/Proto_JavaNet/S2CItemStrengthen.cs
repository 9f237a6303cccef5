/*
 * A protobuf-net message with a required bool and a repeated long list named itemId in field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CItemStrengthen : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public bool isToMaxLevel { get; set; }
	/// <summary>
	/// Empty lists add nothing to the encoding.
	/// </summary>
	[ProtoMember(2)] public List<long> itemId { get; } = new List<long>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
