/*
 * A protobuf-net message holding two always-written ints and an optional string in field 3.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CCommontMsg : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int cmdCode { get; set; }
	[ProtoMember(2, IsRequired = true)] public int result { get; set; }
	/// <summary>
	/// The empty string matches DefaultValue, so it is omitted on write and restored when absent.
	/// </summary>
	[ProtoMember(3), DefaultValue("")] public string resultInfo { get; set; } = "";

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
