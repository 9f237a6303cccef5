/*
 * Stores one country member's profile and contribution figures copied from an S2CCountryMemberInfo
 * message and exposes them as read-only properties. CreateCountryMember builds a new object.
 * updateCountryMember is public, so it can also refresh an existing object in place from a later
 * message.
 */
using UnityEngine;
using Proto_JavaNet;

public class CountryMember {
	long pid;
	string name;
	int level;
	int title;
	string declaration;
	int contribution;
	int twContribution;
	int lwContribution;
	int vipLevel;
	string countryName;

	private CountryMember()
	{
	}

	public static CountryMember CreateCountryMember(S2CCountryMemberInfo contryMemberInfo)
	{
		CountryMember countryMember = new CountryMember();
		// Neither this method nor updateCountryMember checks for null: the message and its
		// contryMember must both be present.
		countryMember.updateCountryMember(contryMemberInfo);
		return countryMember;
	}

	public void updateCountryMember(S2CCountryMemberInfo contryMemberInfo)
	{
		// Each call overwrites every field, so a refresh replaces the whole profile.
		pid = contryMemberInfo.contryMember.pid;
		name = contryMemberInfo.contryMember.name;
		level = contryMemberInfo.contryMember.level;
		title = contryMemberInfo.contryMember.title;
		declaration = contryMemberInfo.contryMember.declaration;
		contribution = contryMemberInfo.contryMember.contribution;
		twContribution = contryMemberInfo.contryMember.twContribution;
		lwContribution = contryMemberInfo.contryMember.lwContribution;
		vipLevel = contryMemberInfo.contryMember.vipLevel;
		countryName = contryMemberInfo.contryMember.countryName;
	}

	public long Pid {
		get {
			return pid;
		}
	}

	public string Name {
		get {
			return name;
		}
	}

	public int Level {
		get {
			return level;
		}
	}

	public int Title {
		get {
			return title;
		}
	}

	public string Declaration {
		get {
			return declaration;
		}
	}

	public int Contribution {
		get {
			return contribution;
		}
	}

	public int TwContribution {
		get {
			return twContribution;
		}
	}

	public int LwContribution {
		get {
			return lwContribution;
		}
	}

	public int VipLevel {
		get {
			return vipLevel;
		}
	}

	public string CountryName {
		get {
			return countryName;
		}
	}
}
