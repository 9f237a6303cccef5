/*
 * Mission record with a required id, two nested enums, experience, item and honor requirements,
 * money, a DevelopmentType building and a level in fields 1 to 16.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class CountryMission : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int id { get; set; }
	/// <summary>
	/// DefaultValue and initializer both name Construction (0), so type 0 is not written and an
	/// absent field gives Construction.
	/// </summary>
	[ProtoMember(2), DefaultValue(CountryMission.Type.Construction)] public CountryMission.Type type { get; set; } = CountryMission.Type.Construction;
	[ProtoMember(3), DefaultValue(CountryMission.Property.Civilian)] public CountryMission.Property property { get; set; } = CountryMission.Property.Civilian;
	[ProtoMember(4)] public int exp { get; set; }
	[ProtoMember(5)] public int exp_x { get; set; }
	[ProtoMember(6)] public int req_item1 { get; set; }
	[ProtoMember(7)] public int honor1 { get; set; }
	[ProtoMember(8)] public int req_item2 { get; set; }
	[ProtoMember(9)] public int honor2 { get; set; }
	[ProtoMember(10)] public int req_item3 { get; set; }
	[ProtoMember(11)] public int honor3 { get; set; }
	[ProtoMember(12)] public int target { get; set; }
	[ProtoMember(13)] public int money2 { get; set; }
	[ProtoMember(14)] public int money3 { get; set; }
	/// <summary>
	/// Same pattern with DevelopmentType.Office, so the attribute and the initializer must stay
	/// equal.
	/// </summary>
	[ProtoMember(15), DefaultValue(DevelopmentType.Office)] public DevelopmentType building { get; set; } = DevelopmentType.Office;
	[ProtoMember(16)] public int level { get; set; }

	[ProtoContract]
	public enum Property
	{
		/// <summary>
		/// Each value has two names, and Civilian and prop_donate are both 0, so either one reads
		/// back as the same value.
		/// </summary>
		Civilian = 0,
		prop_donate = 0,
		Officer = 1,
		prop_devlop = 1,
		General = 2,
		prop_upgrade = 2
	}

	[ProtoContract]
	public enum Type
	{
		/// <summary>
		/// Construction and DONATE are both 0, and DEVELOPMENT and Economize are both 1.
		/// </summary>
		Construction = 0,
		DONATE = 0,
		DEVELOPMENT = 1,
		Economize = 1
	}

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
