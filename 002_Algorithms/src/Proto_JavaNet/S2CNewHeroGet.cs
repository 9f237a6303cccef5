/*
 * Protobuf message with a Hero and an info string; info defaults to empty and is left off the wire
 * while it stays empty.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CNewHeroGet : IExtensible
{
	[ProtoMember(1)] public Hero hero { get; set; }
	[ProtoMember(2), DefaultValue("")] public string info { get; set; } = "";

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
