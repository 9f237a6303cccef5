/*
 * A protobuf-net message with one repeated field, number 1, holding FriendInfo entries in friends.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CFindFriendList : IExtensible
{
	[ProtoMember(1)] public List<FriendInfo> friends { get; } = new List<FriendInfo>();

	/// <summary>
	/// Holds fields this contract leaves undeclared.
	/// </summary>
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
