/*
 * A protobuf-net message whose single repeated field, number 1, carries MailNum entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CMailGetNum : IExtensible
{
	/// <summary>
	/// Never null; starts empty.
	/// </summary>
	[ProtoMember(1)] public List<MailNum> nums { get; } = new List<MailNum>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
