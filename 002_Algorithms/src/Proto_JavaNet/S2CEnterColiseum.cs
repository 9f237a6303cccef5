/*
 * A protobuf-net message of seven scalar members numbered 1 to 7, all marked required so each is
 * written even at its zero value.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CEnterColiseum : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int coliseumScores { get; set; }
	[ProtoMember(2, IsRequired = true)] public int heroId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int highRank { get; set; }
	[ProtoMember(4, IsRequired = true)] public bool isOpen { get; set; }
	[ProtoMember(5, IsRequired = true)] public int pkCount { get; set; }
	[ProtoMember(6, IsRequired = true)] public int rank { get; set; }
	/// <summary>
	/// Encoded as a 64-bit varint, unlike the 32-bit ints above.
	/// </summary>
	[ProtoMember(7, IsRequired = true)] public long time { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
