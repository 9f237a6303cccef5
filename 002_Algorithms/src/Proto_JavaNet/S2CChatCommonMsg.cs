/*
 * A protobuf-net message whose one repeated field, number 1, holds ChatMsgInfo entries in
 * charMsgInfo.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CChatCommonMsg : IExtensible
{
	[ProtoMember(1)] public List<ChatMsgInfo> charMsgInfo { get; } = new List<ChatMsgInfo>();

	/// <summary>
	/// Created on demand to keep fields not declared here.
	/// </summary>
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
