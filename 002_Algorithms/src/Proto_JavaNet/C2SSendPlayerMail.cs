/*
 * Player mail request with content, a required receiver id and a title in fields 1, 2 and 3.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SSendPlayerMail : IExtensible
{
	[ProtoMember(1), DefaultValue("")] public string content { get; set; } = "";
	[ProtoMember(2, IsRequired = true)] public long receiverId { get; set; }
	/// <summary>
	/// Like content, an empty title equals its DefaultValue, so it is not written.
	/// </summary>
	[ProtoMember(3), DefaultValue("")] public string title { get; set; } = "";

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
