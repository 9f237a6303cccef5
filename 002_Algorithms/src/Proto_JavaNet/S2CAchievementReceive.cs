/*
 * Replies with two AchievementObj lists, received ones at field 1 and next ones at field 2, each
 * appended to in place on deserialize.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CAchievementReceive : IExtensible
{
	[ProtoMember(1)] public List<AchievementObj> receivedAchievementks { get; } = new List<AchievementObj>();
	[ProtoMember(2)] public List<AchievementObj> nextAchievementks { get; } = new List<AchievementObj>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
