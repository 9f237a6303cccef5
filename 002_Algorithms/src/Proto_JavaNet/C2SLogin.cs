/*
 * Login request with two strings, password in field 1 and userName in field 2.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SLogin : IExtensible
{
	/// <summary>
	/// DefaultValue("") matches the initializer, so an empty string is not written and a missing
	/// field reads back as "".
	/// </summary>
	[ProtoMember(1), DefaultValue("")] public string password { get; set; } = "";
	[ProtoMember(2), DefaultValue("")] public string userName { get; set; } = "";

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
