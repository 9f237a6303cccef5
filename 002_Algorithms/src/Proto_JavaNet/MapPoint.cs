/*
 * Declares no fields, only extension storage, plus a nested enum Type that has no members.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class MapPoint : IExtensible
{

	[ProtoContract]
	public enum Type
	{
	}

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
