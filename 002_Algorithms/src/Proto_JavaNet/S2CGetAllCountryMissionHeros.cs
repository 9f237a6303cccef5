/*
 * A protobuf-net message whose single repeated field, number 1, carries CountryMissionHero
 * entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CGetAllCountryMissionHeros : IExtensible
{
	/// <summary>
	/// Read-only reference; decoding adds entries to it.
	/// </summary>
	[ProtoMember(1)] public List<CountryMissionHero> heros { get; } = new List<CountryMissionHero>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
