/*
 * A protobuf-net message with two independent repeated RankInfo lists, nearRank in field 1 and
 * top20 in field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CEnterColiseumRank : IExtensible
{
	[ProtoMember(1)] public List<RankInfo> nearRank { get; } = new List<RankInfo>();
	/// <summary>
	/// No count limit is enforced here.
	/// </summary>
	[ProtoMember(2)] public List<RankInfo> top20 { get; } = new List<RankInfo>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
