/*
 * Protobuf message holding a list of StallSellLog records as field 1, appended in wire order into
 * the get-only list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CStallGetLog : IExtensible
{
	[ProtoMember(1)] public List<StallSellLog> logs { get; } = new List<StallSellLog>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
