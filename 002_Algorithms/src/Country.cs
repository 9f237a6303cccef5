/*
 * Holds a read-only snapshot of one country's server state, copied field by field from an
 * S2CCountryInfo message. CreateCountry is the only way to build one, and it copies from the
 * nested countryInfo object only when both it and the message exist. Every value is exposed
 * through a getter only, and nothing here changes the values after creation.
 */
using UnityEngine;
using Proto_JavaNet;

public class Country {
	int countryId;
	string countryName;
	string kingName;
	int population;
	int populationmax;
	int heroCount;
	int money2;
	int money1;
	int god;

	//等级
	int countryLv;
	//商业 科技 军事 等级
	int businessLv;
	int militaryLv;
	int teachnologyLv;

	//信仰等级
	int faithLv;

	//发展类型
	e_type_DEVEL developmentType;

	//战争胜利场次
	int winningCount;
	
	//战争失败场次
	int failCount;

	//平民公告
	string citizenBulletin;
	
	//朝廷公告
	string officerBulletin;
	/// <summary>
	/// Private, so instances come only from CreateCountry.
	/// </summary>
	private Country()
	{
	}

	public static Country CreateCountry(S2CCountryInfo countryInfo)
	{
		Country country = new Country();
		// With a null message or null nested info, the country keeps default values: 0 for
		// numbers, null for strings and the zero value of e_type_DEVEL.
		if (countryInfo != null && countryInfo.countryInfo != null)
		{
			country.updateData(countryInfo);
		}
		return country;
	}


	/// <summary>
	/// Private and called only from CreateCountry, so a Country is never refreshed in place; newer
	/// data needs a new object.
	/// </summary>
	void updateData(S2CCountryInfo countryInfo)
	{
		countryId = countryInfo.countryInfo.countryId;
		countryName = countryInfo.countryInfo.countryName;
		kingName = countryInfo.countryInfo.kingName;
		population = countryInfo.countryInfo.population;
		populationmax = countryInfo.countryInfo.populationMax;
		heroCount = countryInfo.countryInfo.heroCnt;
		money2 = countryInfo.countryInfo.money2;
		money1 = countryInfo.countryInfo.money1;
		god = countryInfo.countryInfo.god;
		countryLv = countryInfo.countryInfo.countryLv;
		businessLv = countryInfo.countryInfo.businessLv;
		militaryLv = countryInfo.countryInfo.militaryLv;
		teachnologyLv = countryInfo.countryInfo.teachnologyLv;
		faithLv = countryInfo.countryInfo.faithLv;
		// The wire value is a plain int cast to the enum; an int with no named member is kept as
		// it is.
		developmentType = (e_type_DEVEL)countryInfo.countryInfo.developmentType;
		winningCount = countryInfo.countryInfo.winningCnt;
		failCount = countryInfo.countryInfo.failCnt;
		citizenBulletin = countryInfo.countryInfo.citizenBulletin;
		officerBulletin = countryInfo.countryInfo.officerBulletin;
	}

	public int CountryId {
		get {
			return countryId;
		}
	}

	public string CountryName {
		get {
			return countryName;
		}
	}

	public string KingName {
		get {
			return kingName;
		}
	}

	public int Population {
		get {
			return population;
		}
	}

	public int PopulationMax {
		get {
			return populationmax;
		}
	}

	public int HeroCount {
		get {
			return heroCount;
		}
	}

	public int Money2 {
		get {
			return money2;
		}
	}

	public int Money1 {
		get {
			return money1;
		}
	}

	public int God {
		get {
			return god;
		}
	}

	public int CountryLv {
		get {
			return countryLv;
		}
	}

	public int BusinessLv {
		get {
			return businessLv;
		}
	}

	public int MilitaryLv {
		get {
			return militaryLv;
		}
	}

	public int TeachnologyLv {
		get {
			return teachnologyLv;
		}
	}

	public int FaithLv {
		get {
			return faithLv;
		}
	}

	public e_type_DEVEL DevelopmentType {
		get {
			return developmentType;
		}
	}

	public int WinningCount {
		get {
			return winningCount;
		}
	}

	public int FailCount {
		get {
			return failCount;
		}
	}

	public string CitizenBulletin {
		get {
			return citizenBulletin;
		}
	}
	
	public string OfficerBulletin {
		get {
			return officerBulletin;
		}
	}
}
