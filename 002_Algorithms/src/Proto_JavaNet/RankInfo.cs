/*
 * Holds a rank row: rank id, scores, name, level and player id.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class RankInfo : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int rankId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int scores { get; set; }
	/// <summary>
	/// name defaults to the empty string and is skipped when empty; the four numeric fields are
	/// required, so a zero score is still written.
	/// </summary>
	[ProtoMember(3), DefaultValue("")] public string name { get; set; } = "";
	[ProtoMember(4, IsRequired = true)] public int level { get; set; }
	[ProtoMember(5, IsRequired = true)] public long playerId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
