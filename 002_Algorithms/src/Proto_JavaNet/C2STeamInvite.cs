/*
 * Request with a single required long playerId, always written to field 1.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2STeamInvite : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public long playerId { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
