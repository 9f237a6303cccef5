/*
 * Protobuf message holding a MapPoint list as field 1, filled in wire order during
 * deserialization.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CWarMapPoints : IExtensible
{
	[ProtoMember(1)] public List<MapPoint> mapPoint { get; } = new List<MapPoint>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
