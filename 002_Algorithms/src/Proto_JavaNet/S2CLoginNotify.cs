/*
 * A protobuf-net message combining a required int, three repeated lists of HeroBase, Item and
 * Hero, an optional Guild, another required int and a repeated GuildSkill list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CLoginNotify : IExtensible
{
	/// <summary>
	/// Not derived from equipItems in this class.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public int allItemCount { get; set; }
	[ProtoMember(2)] public List<HeroBase> allNotFigthHeroBases { get; } = new List<HeroBase>();
	[ProtoMember(3)] public List<Item> equipItems { get; } = new List<Item>();
	[ProtoMember(4)] public List<Hero> figthHeros { get; } = new List<Hero>();
	/// <summary>
	/// Nested message; null omits field 5 entirely.
	/// </summary>
	[ProtoMember(5)] public Guild guild { get; set; }
	[ProtoMember(6, IsRequired = true)] public int sceneType { get; set; }
	[ProtoMember(7)] public List<GuildSkill> skills { get; } = new List<GuildSkill>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
