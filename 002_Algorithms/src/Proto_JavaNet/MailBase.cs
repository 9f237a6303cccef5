/*
 * Holds a mail header: appendixStatus, mailStatus, create and end dates as longs, id, mail type,
 * sender id and name, and title.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class MailBase : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int appendixStatus { get; set; }
	[ProtoMember(2, IsRequired = true)] public long createDate { get; set; }
	[ProtoMember(3, IsRequired = true)] public long endDate { get; set; }
	[ProtoMember(4, IsRequired = true)] public long id { get; set; }
	[ProtoMember(5, IsRequired = true)] public int mailStatus { get; set; }
	[ProtoMember(6, IsRequired = true)] public int mailType { get; set; }
	[ProtoMember(7, IsRequired = true)] public long senderId { get; set; }
	/// <summary>
	/// Only senderName and title are optional, and they default to the empty string, which is
	/// skipped on write; every numeric field is required and always written.
	/// </summary>
	[ProtoMember(8), DefaultValue("")] public string senderName { get; set; } = "";
	[ProtoMember(9), DefaultValue("")] public string title { get; set; } = "";

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
