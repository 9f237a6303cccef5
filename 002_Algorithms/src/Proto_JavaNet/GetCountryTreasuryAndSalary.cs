/*
 * Shapes a treasury reply. S2CMsg carries a list of Salary rows plus the countryMoney2 and
 * countryMoney3 totals. Each Salary row gives a title with money2 and money3 amounts.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class GetCountryTreasuryAndSalary : IExtensible
{
	/// <summary>
	/// Required and initialised to SCGetMinisters, so that value is sent unless a caller overrides
	/// it.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public CMD cmd { get; set; } = CMD.SCGetMinisters;

	[ProtoContract]
	public partial class S2CMsg : IExtensible
	{
		/// <summary>
		/// Rows are appended to this get-only list on deserialize; no rows are sent when it is
		/// empty.
		/// </summary>
		[ProtoMember(1)] public List<GetCountryTreasuryAndSalary.Salary> salaries { get; } = new List<GetCountryTreasuryAndSalary.Salary>();
		[ProtoMember(2)] public int countryMoney2 { get; set; }
		[ProtoMember(3)] public int countryMoney3 { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract]
	public partial class Salary : IExtensible
	{
		[ProtoMember(1)] public int title { get; set; }
		[ProtoMember(2)] public int money2 { get; set; }
		[ProtoMember(3)] public int money3 { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
