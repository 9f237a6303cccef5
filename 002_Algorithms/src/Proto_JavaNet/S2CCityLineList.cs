/*
 * A protobuf-net message carrying a repeated list of SceneLine entries as field 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CCityLineList : IExtensible
{
	/// <summary>
	/// Read-only property; decoding appends to this instance.
	/// </summary>
	[ProtoMember(1)] public List<SceneLine> lines { get; } = new List<SceneLine>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
