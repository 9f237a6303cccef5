/*
 * A protobuf-net message with a required int num and a repeated RouletteInfo list in field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CGetRoulette : IExtensible
{
	/// <summary>
	/// Kept apart from rouletteInfo; nothing links them.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public int num { get; set; }
	[ProtoMember(2)] public List<RouletteInfo> rouletteInfo { get; } = new List<RouletteInfo>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
