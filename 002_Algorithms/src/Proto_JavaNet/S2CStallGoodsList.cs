/*
 * Protobuf message carrying a StallGoods list; with no entries nothing is encoded and the decoded
 * list stays empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CStallGoodsList : IExtensible
{
	[ProtoMember(1)] public List<StallGoods> goodsList { get; } = new List<StallGoods>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
