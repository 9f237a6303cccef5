/*
 * Chat message with chat type, map id, sender name and id, and text and voice content in fields 1
 * to 6.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class ChatMsgInfo : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int chatType { get; set; }
	[ProtoMember(2, IsRequired = true)] public int mapId { get; set; }
	/// <summary>
	/// An empty name equals its DefaultValue, so it is not written and reads back as "".
	/// </summary>
	[ProtoMember(3), DefaultValue("")] public string sendMsgName { get; set; } = "";
	[ProtoMember(4, IsRequired = true)] public long sendPlayerId { get; set; }
	[ProtoMember(5), DefaultValue("")] public string textMsgContent { get; set; } = "";
	/// <summary>
	/// Raw bytes that are null by default, and a null array writes no field 6.
	/// </summary>
	[ProtoMember(6)] public byte[] voiceMsgContent { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
