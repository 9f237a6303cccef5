/*
 * Protobuf message holding a DefineMeg list; S2CUpdateMapData and S2CUpdateXmlData declare the
 * identical field, so their bytes are indistinguishable.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CUpdateDefine : IExtensible
{
	[ProtoMember(1)] public List<DefineMeg> datas { get; } = new List<DefineMeg>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
