/*
 * Holds game-wide state in static fields and one singleton instance: a bit-flag word behind
 * boolean properties, the player's guild, a cached UI hero, and the active battle with its
 * manager. CreateBattle builds a Battle, wraps it in a BattleManager and resets BattleResult.
 * DestroyBattle tears both down and clears the first-battle flag. InitTableData runs the static
 * table loaders and only then marks tables as loaded.
 */
using UnityEngine;


public class GameWorld : Singleton<GameWorld>
{
	/// <summary>
	/// Each flag is a distinct power of two in gState, so both can be set at once (both set gives
	/// gState 3).
	/// </summary>
	public const int gState_FirstBattle = 1 << 0;
	public const int gState_InitTableData = 1 << 1;

	public static Main		main;
	public static GameObject	uiRoot;
	public static bool		gRunning = true;
	public static int 		gCounter;
	public static e_type_scene	gLoginServerSceneType;
	public enum UISubType
	{
		None,
		HeroQuest_FromFixRecruit,
		HeroList_FromHeroTeam,
		HeroList_FromQuest,
		HeroPlus_FromHeroListAdvance,
	}
	public static UISubType gUISubType;

	public static Battle GlobalBattle
	{
		get { return battle; }
	}

	public static BattleManager GlobalBattleManager
	{
		get { return battleManager; }
	}

	GameGuild myGuild;

	public int gState;
	/// <summary>
	/// Reads and writes bit gState_FirstBattle of the singleton's gState through Utility, leaving
	/// other bits untouched.
	/// </summary>
	public static bool IsFirstBattle { get { return Utility.IsBit(Singleton<GameWorld>.Instance.gState, gState_FirstBattle); } set { Utility.SetBit(ref Singleton<GameWorld>.Instance.gState, gState_FirstBattle, value); } }
	public static bool IsInitTableData { get { return Utility.IsBit(Singleton<GameWorld>.Instance.gState, gState_InitTableData); } set { Utility.SetBit(ref Singleton<GameWorld>.Instance.gState, gState_InitTableData, value); } }
	
	public void Init()
	{
		Singleton<AIManager>.Instance.Load();
	}
	
	/// <summary>
	/// Null until CreateMyGuild has run.
	/// </summary>
	public static GameGuild MyGuild { get { return Singleton<GameWorld>.Instance.myGuild; } }
	
	public void CreateMyGuild()
	{
		myGuild = new GameGuild();
	}

	public static GameHero gUICacheHero;
	public static int gUICacheValue;

	/// <summary>
	/// Calls Destory on the cached hero before dropping it; with nothing cached it only resets the
	/// field.
	/// </summary>
	public static void DestroyUICacheHero()
	{
		if (gUICacheHero != null)
			gUICacheHero.Destory();
		gUICacheHero = null;
	}

	static Battle battle;
	static BattleManager battleManager;

	public static bool CreateBattle(Battle.BattleType type, int raidID)
	{
		if(battle != null)
		{
			battle = null;
		}

		// The manager is built after the battle because its constructor receives it.
		battle = new Battle(type, raidID);

		battleManager = new BattleManager(battle);
		Singleton<BattleResult>.Instance.InitData();
		
		return true;
	}

	/// <summary>
	/// Must follow CreateBattle: both fields are dereferenced without null checks, so a second call
	/// throws NullReferenceException.
	/// </summary>
	public static void DestroyBattle()
	{
		IsFirstBattle = false;
		battleManager.ClearData();
		battleManager = null;
		battle.ClearData();
		battle = null;
	}

	public static void ExitBattle()
	{
		// Only starts a fade transition to the world state; it does not call DestroyBattle.
		Singleton<StateTransform>.Instance.TransformState(StateManager.StateDefine.STATE_WORLD, StateTransform.TransformType.FadeInOut);
	}

	public void InitTableData()
	{
		Raid.InitRaidList();
		GuildBuildingData.InitAllGuildBuildingDataList();
		Combo.InitAllComboList();
		HeroCreateData.InitAllCreateHeroDataList();
		Singleton<SettingManager>.Instance.InitTableSetting();


		// Set only after all five loaders return, so an exception in any loader leaves the flag
		// unset.
		IsInitTableData = true;
	}
}
