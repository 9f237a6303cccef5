/*
 * A protobuf-net message with required ints in fields 1 and 3 around a repeated MailBase list in
 * field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CMailList : IExtensible
{
	/// <summary>
	/// Set separately; nothing here computes it from mails.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public int allCount { get; set; }
	[ProtoMember(2)] public List<MailBase> mails { get; } = new List<MailBase>();
	[ProtoMember(3, IsRequired = true)] public int newCount { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
