/*
 * A protobuf-net message with a repeated long list, five optional ints and a repeated MailItem
 * list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CExtractAttachmentByType : IExtensible
{
	[ProtoMember(1)] public List<long> ids { get; } = new List<long>();
	/// <summary>
	/// Not marked required, so a zero here is left out on write and reads back as zero.
	/// </summary>
	[ProtoMember(2)] public int giveMoney1 { get; set; }
	[ProtoMember(3)] public int giveMoney2 { get; set; }
	[ProtoMember(4)] public int giveMoney3 { get; set; }
	[ProtoMember(5)] public int giveElite { get; set; }
	[ProtoMember(6)] public int givePrestige { get; set; }
	[ProtoMember(7)] public List<MailItem> items { get; } = new List<MailItem>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
