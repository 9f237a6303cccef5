/*
 * Protobuf message with a required heroMiniId and a HeroTraining list; it matches S2CTriaining
 * minus field 3, so it can decode that message, leaving type in the extension object.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CTriainingSave : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int heroMiniId { get; set; }
	[ProtoMember(2)] public List<HeroTraining> trainingPowers { get; } = new List<HeroTraining>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
