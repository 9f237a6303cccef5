/*
 * Replies with a get-only list of AchievementObj entries, appended to on deserialize and left
 * empty when none arrive.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CAchievementList : IExtensible
{
	[ProtoMember(1)] public List<AchievementObj> achievementks { get; } = new List<AchievementObj>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
