/*
 * A protobuf-net message holding an optional string, a required int and a repeated string list in
 * field 3.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CMessageBox : IExtensible
{
	/// <summary>
	/// Because it matches DefaultValue, an empty content is not written.
	/// </summary>
	[ProtoMember(1), DefaultValue("")] public string content { get; set; } = "";
	[ProtoMember(2, IsRequired = true)] public int id { get; set; }
	[ProtoMember(3)] public List<string> options { get; } = new List<string>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
