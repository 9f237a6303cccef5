/*
 * Protobuf-net contract with id, name, areaIp, areaPort, status and tag; the int fields are
 * required and the two strings optional.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class AreaInfo : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int id { get; set; }
	/// <summary>
	/// Optional strings start as null here, and a null string is simply not written.
	/// </summary>
	[ProtoMember(2)] public string name { get; set; }
	[ProtoMember(3)] public string areaIp { get; set; }
	[ProtoMember(4, IsRequired = true)] public int areaPort { get; set; }
	[ProtoMember(5, IsRequired = true)] public int status { get; set; }
	[ProtoMember(6, IsRequired = true)] public int tag { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
