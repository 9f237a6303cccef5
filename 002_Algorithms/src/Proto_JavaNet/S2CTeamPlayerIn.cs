/*
 * Protobuf message wrapping one ScenePlayer as field 1; it is null if the field is absent.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CTeamPlayerIn : IExtensible
{
	[ProtoMember(1)] public ScenePlayer player { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
