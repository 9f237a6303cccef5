/*
 * Holds a mail body: a nested MailBase header, content text, five required give amounts and a list
 * of attached MailItem entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class Mail : IExtensible
{
	[ProtoMember(1)] public MailBase @base { get; set; }
	[ProtoMember(2), DefaultValue("")] public string content { get; set; } = "";
	/// <summary>
	/// The give fields are required, so zeros are sent; content defaults to the empty string and is
	/// skipped when empty.
	/// </summary>
	[ProtoMember(3, IsRequired = true)] public int giveElite { get; set; }
	[ProtoMember(4, IsRequired = true)] public int giveMoney1 { get; set; }
	[ProtoMember(5, IsRequired = true)] public int giveMoney2 { get; set; }
	[ProtoMember(6, IsRequired = true)] public int giveMoney3 { get; set; }
	[ProtoMember(7, IsRequired = true)] public int givePrestige { get; set; }
	[ProtoMember(8)] public List<MailItem> items { get; } = new List<MailItem>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
