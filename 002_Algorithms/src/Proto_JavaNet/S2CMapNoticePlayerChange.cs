/*
 * A protobuf-net message with one repeated field, number 1, of ScenePlayer entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CMapNoticePlayerChange : IExtensible
{
	/// <summary>
	/// Decoding adds to this existing list.
	/// </summary>
	[ProtoMember(1)] public List<ScenePlayer> players { get; } = new List<ScenePlayer>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
