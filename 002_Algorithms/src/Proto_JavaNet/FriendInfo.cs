/*
 * Describes a friend entry: id, name, level, vip level, state, online flag and offline seconds.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class FriendInfo : IExtensible
{
	/// <summary>
	/// Every field except name is required, so each one is written even when it is zero or false;
	/// name is left out when null.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public long id { get; set; }
	[ProtoMember(2)] public string name { get; set; }
	[ProtoMember(3, IsRequired = true)] public int level { get; set; }
	[ProtoMember(4, IsRequired = true)] public int vipLevel { get; set; }
	[ProtoMember(5, IsRequired = true)] public int state { get; set; }
	[ProtoMember(6, IsRequired = true)] public bool isOnline { get; set; }
	[ProtoMember(7, IsRequired = true)] public long offlineSecond { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
