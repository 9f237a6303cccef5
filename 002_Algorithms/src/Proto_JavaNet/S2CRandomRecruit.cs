/*
 * Protobuf message with two required integers, freeCount and freeTime, encoded even at zero, and a
 * GoodsInfo list that is appended to during deserialization.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CRandomRecruit : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int freeCount { get; set; }
	[ProtoMember(2, IsRequired = true)] public int freeTime { get; set; }
	[ProtoMember(3)] public List<GoodsInfo> goodsInfoList { get; } = new List<GoodsInfo>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
