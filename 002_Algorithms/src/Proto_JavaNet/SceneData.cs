/*
 * Protobuf message describing a scene: a ScenePlayer list, an optional Team, and city, line and
 * map ids that default to -1.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class SceneData : IExtensible
{
	[ProtoMember(1)] public List<ScenePlayer> players { get; } = new List<ScenePlayer>();
	[ProtoMember(2)] public Team myTeam { get; set; }
	/// <summary>
	/// Because DefaultValue(-1) matches the initializer, a value of -1 is not written and an absent
	/// field decodes as -1, not 0.
	/// </summary>
	[ProtoMember(3), DefaultValue(-1)] public int sceneCityId { get; set; } = -1;
	[ProtoMember(4), DefaultValue(-1)] public int sceneLineId { get; set; } = -1;
	[ProtoMember(5), DefaultValue(-1)] public int sceneMapId { get; set; } = -1;

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
