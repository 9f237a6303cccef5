/*
 * Country member record keyed by a required long pid, with a name, level, contribution, money and
 * ranking in fields 1 to 15.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class CountryMember : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public long pid { get; set; }
	/// <summary>
	/// Unlike declaration and countryName, name has no default, so it starts null and null is
	/// skipped.
	/// </summary>
	[ProtoMember(2)] public string name { get; set; }
	/// <summary>
	/// Optional int, so zero is skipped when written and a missing field stays 0.
	/// </summary>
	[ProtoMember(3)] public int level { get; set; }
	[ProtoMember(4)] public int title { get; set; }
	[ProtoMember(5), DefaultValue("")] public string declaration { get; set; } = "";
	[ProtoMember(6)] public int contribution { get; set; }
	[ProtoMember(7)] public int twContribution { get; set; }
	[ProtoMember(8)] public int lwContribution { get; set; }
	[ProtoMember(9)] public int vipLevel { get; set; }
	[ProtoMember(10), DefaultValue("")] public string countryName { get; set; } = "";
	[ProtoMember(11)] public int countryFundMoney2 { get; set; }
	[ProtoMember(12)] public int countryFundMoney3 { get; set; }
	[ProtoMember(13)] public int personalMoney2 { get; set; }
	[ProtoMember(14)] public int personalMoney3 { get; set; }
	[ProtoMember(15)] public int ranking { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
