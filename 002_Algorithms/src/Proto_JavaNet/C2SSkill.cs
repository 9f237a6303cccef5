/*
 * Skill request carrying angle, animeTime, an optional Point, a role id and a skill id as protobuf
 * fields 1 to 5.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SSkill : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int angle { get; set; }
	[ProtoMember(2, IsRequired = true)] public int animeTime { get; set; }
	/// <summary>
	/// The only member that is not required, and a null point is skipped on write.
	/// </summary>
	[ProtoMember(3)] public Point point { get; set; }
	[ProtoMember(4, IsRequired = true)] public int roleId { get; set; }
	[ProtoMember(5, IsRequired = true)] public int skillId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
