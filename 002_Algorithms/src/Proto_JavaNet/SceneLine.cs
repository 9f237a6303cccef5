/*
 * Protobuf message with required integer id, status and tag and a name string; name is omitted
 * while empty, and the integers are written even at zero.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class SceneLine : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int id { get; set; }
	[ProtoMember(2), DefaultValue("")] public string name { get; set; } = "";
	[ProtoMember(3, IsRequired = true)] public int status { get; set; }
	[ProtoMember(4, IsRequired = true)] public int tag { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
