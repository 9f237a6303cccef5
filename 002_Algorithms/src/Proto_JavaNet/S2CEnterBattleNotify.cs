/*
 * A protobuf-net message carrying one nested BattleData in field 1; a null value is not encoded.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CEnterBattleNotify : IExtensible
{
	[ProtoMember(1)] public BattleData battleData { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
