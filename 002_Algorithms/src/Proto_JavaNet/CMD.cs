/*
 * Command number table in which several names share each value from 8314 to 8318.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public enum CMD
{
	/// <summary>
	/// Four names share 8314, so a name can't be recovered from the number alone, and converting
	/// the value to text yields only one of them.
	/// </summary>
	AppointAsMinister = 8314,
	CMD_GET_RANK_INFO = 8314,
	DonateMoney_C2SMsg = 8314,
	SCGetMinisters = 8314,
	CMD_GET_PEAK_VALUE = 8315,
	DonateMoney_S2CMsg = 8315,
	ResetAgent = 8315,
	SCGetCountryTreasuryAndSalary = 8315,
	CMD_GET_OFFLIEN_VALUE = 8316,
	EmitterCreate_C2SMsg = 8316,
	FireTheMinister = 8316,
	SCGetAllCountryMemeber = 8316,
	CMD_SET_OFFLIEN_VALUE = 8317,
	EmitterCreate_S2CMsg = 8317,
	FireTheMinisterAgent = 8317,
	SCSetCoutrySalary = 8317,
	CMD_COUNTRY_CHANGE = 8318,
	EmitterActivate_C2SMsg = 8318,
	GetCurMinister = 8318,
	SCSetCoutrySalary2 = 8318
}
}
