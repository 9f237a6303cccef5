/*
 * Protobuf message bundling optional BattleData and SceneData, either of which may be null, with a
 * required integer sceneType written even when zero.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CSceneRefurbish : IExtensible
{
	[ProtoMember(1)] public BattleData battleData { get; set; }
	[ProtoMember(2)] public SceneData sceneData { get; set; }
	[ProtoMember(3, IsRequired = true)] public int sceneType { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
