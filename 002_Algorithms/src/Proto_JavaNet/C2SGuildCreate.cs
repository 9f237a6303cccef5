/*
 * Protobuf-net contract with one string field, name.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SGuildCreate : IExtensible
{
	/// <summary>
	/// Empty default on both attribute and initializer: an empty name is skipped and a missing one
	/// reads back empty.
	/// </summary>
	[ProtoMember(1), DefaultValue("")] public string name { get; set; } = "";

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
