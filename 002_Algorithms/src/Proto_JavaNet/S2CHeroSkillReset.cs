/*
 * A protobuf-net message with one repeated field, number 1, carrying HeroSkill entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CHeroSkillReset : IExtensible
{
	/// <summary>
	/// No setter, so the list is never null.
	/// </summary>
	[ProtoMember(1)] public List<HeroSkill> skills { get; } = new List<HeroSkill>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
