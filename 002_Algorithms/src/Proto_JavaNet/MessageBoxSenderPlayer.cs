/*
 * Declares no fields; any fields received are kept in extension storage and written back.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class MessageBoxSenderPlayer : IExtensible
{

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
