/*
 * A protobuf-net message with a repeated FriendInfo list and a required int maxFriendNum.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CGetFriendList : IExtensible
{
	[ProtoMember(1)] public List<FriendInfo> friends { get; } = new List<FriendInfo>();
	/// <summary>
	/// This class does not check friends against this value.
	/// </summary>
	[ProtoMember(2, IsRequired = true)] public int maxFriendNum { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
