/*
 * Country record with id, names, population, levels, money, win and fail counts and two bulletins
 * in protobuf fields 1 to 19.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class Country : IExtensible
{
	/// <summary>
	/// Only countryId is required, and the later ints carry no default attribute, so protobuf-net
	/// leaves zeros out and a missing field reads as 0.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public int countryId { get; set; }
	/// <summary>
	/// No DefaultValue and no initializer, so it starts null and null is not written, while ""
	/// would be.
	/// </summary>
	[ProtoMember(2)] public string countryName { get; set; }
	[ProtoMember(3), DefaultValue("")] public string kingName { get; set; } = "";
	[ProtoMember(4)] public int population { get; set; }
	/// <summary>
	/// Initializer and DefaultValue are both -1, so -1 is left out and an absent field 5 decodes to
	/// -1, and the two must change together.
	/// </summary>
	[ProtoMember(5), DefaultValue(-1)] public int populationMax { get; set; } = -1;
	[ProtoMember(6)] public int heroCnt { get; set; }
	[ProtoMember(7)] public int money2 { get; set; }
	[ProtoMember(8)] public int money1 { get; set; }
	[ProtoMember(9)] public int god { get; set; }
	[ProtoMember(10)] public int countryLv { get; set; }
	[ProtoMember(11)] public int businessLv { get; set; }
	[ProtoMember(12)] public int militaryLv { get; set; }
	[ProtoMember(13)] public int teachnologyLv { get; set; }
	[ProtoMember(14)] public int faithLv { get; set; }
	[ProtoMember(15)] public int developmentType { get; set; }
	[ProtoMember(16)] public int winningCnt { get; set; }
	[ProtoMember(17)] public int failCnt { get; set; }
	[ProtoMember(18), DefaultValue("")] public string citizenBulletin { get; set; } = "";
	[ProtoMember(19), DefaultValue("")] public string officerBulletin { get; set; } = "";

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
