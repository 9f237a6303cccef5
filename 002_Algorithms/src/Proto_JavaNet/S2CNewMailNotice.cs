/*
 * Protobuf message with a required integer id, written even when zero, and a senderName string
 * that is omitted while empty.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CNewMailNotice : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int id { get; set; }
	[ProtoMember(2), DefaultValue("")] public string senderName { get; set; } = "";

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
