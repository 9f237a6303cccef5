/*
 * Protobuf message describing one player: an optional HeroBase, a required level and 64-bit
 * playerId, two strings, and three integers that default to -1.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class ScenePlayer : IExtensible
{
	[ProtoMember(1)] public HeroBase fightHero { get; set; }
	/// <summary>
	/// gx, gy and status start at -1 and are not written while still -1, so an absent field reads
	/// back as -1 rather than 0.
	/// </summary>
	[ProtoMember(2), DefaultValue(-1)] public int gx { get; set; } = -1;
	[ProtoMember(3), DefaultValue(-1)] public int gy { get; set; } = -1;
	[ProtoMember(4, IsRequired = true)] public int level { get; set; }
	[ProtoMember(5), DefaultValue("")] public string name { get; set; } = "";
	[ProtoMember(6, IsRequired = true)] public long playerId { get; set; }
	[ProtoMember(7), DefaultValue("")] public string shopName { get; set; } = "";
	[ProtoMember(8), DefaultValue(-1)] public int status { get; set; } = -1;

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
