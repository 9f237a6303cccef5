/*
 * Protobuf-net contract carrying a repeated list of int ids under tag 1; an empty list puts
 * nothing on the wire.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SAchievementReceive : IExtensible
{
	[ProtoMember(1)] public List<int> ids { get; } = new List<int>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
