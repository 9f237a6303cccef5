/*
 * Ties a hero mini id to a model id and two level values, level and level2, all required and
 * always written.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class HeroSkill : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int heroMiniId { get; set; }
	[ProtoMember(2, IsRequired = true)] public int modelId { get; set; }
	[ProtoMember(3, IsRequired = true)] public int level { get; set; }
	[ProtoMember(4, IsRequired = true)] public int level2 { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
