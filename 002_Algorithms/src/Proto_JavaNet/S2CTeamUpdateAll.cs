/*
 * Protobuf message carrying a whole Team as myTeam, the same type SceneData also carries.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CTeamUpdateAll : IExtensible
{
	[ProtoMember(1)] public Team myTeam { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
