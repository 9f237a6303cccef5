/*
 * Protobuf message pairing a Target with an ordered list of Points; the list is get-only, so
 * deserialization appends into the initialized instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CMoveNotify : IExtensible
{
	[ProtoMember(1)] public Target target { get; set; }
	[ProtoMember(2)] public List<Point> way { get; } = new List<Point>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
