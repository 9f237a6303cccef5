/*
 * A protobuf-net message with a required int and a repeated Goods list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CFindGoods : IExtensible
{
	/// <summary>
	/// Set independently; nothing here computes it from goodsList.Count.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public int allCount { get; set; }
	[ProtoMember(2)] public List<Goods> goodsList { get; } = new List<Goods>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
