/*
 * Protobuf message with two strings, contentl and title, each skipped on output while empty, plus
 * a required integer type that is written even when zero.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CNoticeInfo : IExtensible
{
	[ProtoMember(1), DefaultValue("")] public string contentl { get; set; } = "";
	[ProtoMember(2), DefaultValue("")] public string title { get; set; } = "";
	[ProtoMember(3, IsRequired = true)] public int type { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
