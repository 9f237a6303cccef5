/*
 * Runs one client-side battle: the constructor loads the raid's map, map objects and path finder,
 * and actors are then registered into separate lists for own players, enemy players, NPCs and
 * breakable objects. Players are split by comparing their group id with my_battle_group_id, so
 * that id has to be set before players are added. After DoStart, each DoUpdate ticks every player
 * and NPC with the elapsed milliseconds, counts down the remaining time and sends a sync message
 * every five seconds. The target helpers build candidate lists from the same actor lists, drop
 * null or dead actors, then pick by distance, HP, leader or at random.
 */
using Proto_JavaNet;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
public class Battle
{
	public enum BattleType
	{
		Hunting,
		General,
		Raid,
		Arena,
		Max_Type
	}

	/// <summary>
	/// The three state values 1, 2 and 4 are distinct powers of two, so the start, end and lock
	/// flags below can be stored in the single state field at the same time.
	/// </summary>
	protected const int State_BattleStart = 1;

	protected const int State_BattleEnd = 2;

	protected const int State_BattleLock = 4;

	public long host_id;

	protected int my_battle_group_id;

	protected bool isTeam;

	public Battle.BattleType battle_type = Battle.BattleType.General;

	public List<GameActor> allMyPlayers = new List<GameActor>();

	public List<GameActor> allEnemyPlayers = new List<GameActor>();

	public List<GameActor> allNPCs = new List<GameActor>();

	public List<GameActor> allBrokens = new List<GameActor>();

	/// <summary>
	/// Chosen in DoActorBattleInit as actors are added; AfterLoadData logs an error if no added
	/// actor matched.
	/// </summary>
	protected GameHero hero_leader;

	private Raid raid;

	private int remain_time;

	private long last_update_time;

	private long last_sync_time;

	private GameMap curMapHandler;

	private GameMapObjects curMapObjectsHandler;

	private PathFinder curPathFinder;

	protected int state;

	public Raid Raid
	{
		get
		{
			return this.raid;
		}
	}

	public GameHero HeroLeader
	{
		get
		{
			return this.hero_leader;
		}
	}

	public GameMap MapHandler
	{
		get
		{
			return this.curMapHandler;
		}
		set
		{
			this.curMapHandler = value;
		}
	}

	public GameMapObjects MapObjectsHandler
	{
		get
		{
			return this.curMapObjectsHandler;
		}
		set
		{
			this.curMapObjectsHandler = value;
		}
	}

	public PathFinder MapPathFinder
	{
		get
		{
			return this.curPathFinder;
		}
	}

	/// <summary>
	/// Raid limit multiplied by 1000, e.g. a LimitTime of 90 gives 90000, the same scale as the
	/// millisecond deltas subtracted from remain_time; 0 when no raid was found.
	/// </summary>
	public int RaidTime
	{
		get
		{
			return (this.raid == null) ? 0 : (this.raid.LimitTime * 1000);
		}
	}

	public int RemainTime
	{
		get
		{
			return this.remain_time;
		}
		set
		{
			this.remain_time = value;
		}
	}

	public string TargetDesc
	{
		get
		{
			return (this.raid == null) ? string.Empty : this.raid.RaidTargetDesc;
		}
	}

	public bool IsBattleStart
	{
		get
		{
			return Utility.IsBit(this.state, 1);
		}
		set
		{
			Utility.SetBit(ref this.state, 1, value);
		}
	}

	public bool IsBattleEnd
	{
		get
		{
			return Utility.IsBit(this.state, 2);
		}
		set
		{
			Utility.SetBit(ref this.state, 2, value);
		}
	}

	public bool IsBattleLock
	{
		get
		{
			return Utility.IsBit(this.state, 4);
		}
		set
		{
			Utility.SetBit(ref this.state, 4, value);
		}
	}

	/// <summary>
	/// If the raid id is unknown the error is logged and construction stops early, leaving the map,
	/// map objects and path finder null.
	/// </summary>
	public Battle(Battle.BattleType type, int raidID)
	{
		this.battle_type = type;
		this.raid = Raid.GetRaidByID(raidID);
		if (this.raid == null)
		{
			Debug.LogError("Battle initialize ERROR, raid is null, raidID = " + raidID);
			return;
		}
		int mapID = this.raid.MapID;
		this.curMapHandler = GameMap.LoadMap(mapID);
		this.curMapObjectsHandler = GameMapObjects.LoadMapObjects(mapID);
		this.curPathFinder = new PathFinder(this.curMapHandler);
		// Breakable objects from the map data are handed to the path finder as blocking data, so
		// paths route around them.
		if (this.curMapObjectsHandler != null)
		{
			List<NpcEntity> brokenList = this.curMapObjectsHandler.BrokenList;
			this.curPathFinder.SetBrokenObjBlockData(brokenList, true);
		}
	}

	/// <summary>
	/// Must run before DoUpdate does any work; resetting the timestamp keeps the first frame's
	/// delta from being measured against a last_update_time of 0.
	/// </summary>
	public void DoStart()
	{
		this.IsBattleStart = true;
		this.ResetLastUpdateTime();
		Singleton<StateTransform>.Instance.NotifyLoadOver();
	}

	public void InitParam(long hostID, int remainTime)
	{
		this.NotifySetHostID(hostID);
		this.remain_time = remainTime;
	}

	public void NotifySetHostID(long id)
	{
		this.host_id = id;
		if (this.host_id <= 0L)
		{
			Debug.LogError("任何情况主机ID不可以等于0，请服务器检查!");
		}
	}

	/// <summary>
	/// The host is the battle participant whose id equals this client's guild GlobalID.
	/// </summary>
	public bool IsHost()
	{
		return this.host_id == GameWorld.MyGuild.GlobalID;
	}

	/// <summary>
	/// Only own players get their AI state and fight data cleared; the enemy, NPC and breakable
	/// lists are simply emptied.
	/// </summary>
	public void ClearData()
	{
		for (int i = 0; i < this.allMyPlayers.Count; i++)
		{
			this.DoActorBattleClear(this.allMyPlayers[i]);
		}
		this.allMyPlayers.Clear();
		this.allEnemyPlayers.Clear();
		this.allNPCs.Clear();
		this.allBrokens.Clear();
	}

	public void DoFixedUpdate()
	{
	}

	public void DoUpdate()
	{
		// Nothing ticks before DoStart or after the battle has ended.
		if (!this.IsBattleStart || this.IsBattleEnd)
		{
			return;
		}
		// While locked, the timestamp keeps moving forward, so the paused time is never added to
		// the next delta and remain_time does not drop during the lock.
		if (this.IsBattleLock)
		{
			this.ResetLastUpdateTime();
			return;
		}
		if (this.MapObjectsHandler != null)
		{
			this.MapObjectsHandler.doEventCheck();
		}
		long currentTimeMillis = Utility.CurrentTimeMillis;
		// Elapsed milliseconds since the previous tick; e.g. ticks at 10000 and 10033 give a delta
		// of 33 for every actor and for the countdown.
		int deltaTime = (int)(currentTimeMillis - this.last_update_time);
		for (int i = 0; i < this.allMyPlayers.Count; i++)
		{
			this.allMyPlayers[i].DoBattleUpdate(deltaTime);
			this.allMyPlayers[i].FightGameObj.DoUpdateBattle(deltaTime);
		}
		for (int j = 0; j < this.allEnemyPlayers.Count; j++)
		{
			this.allEnemyPlayers[j].DoBattleUpdate(deltaTime);
			this.allEnemyPlayers[j].FightGameObj.DoUpdateBattle(deltaTime);
		}
		for (int k = 0; k < this.allNPCs.Count; k++)
		{
			this.allNPCs[k].DoBattleUpdate(deltaTime);
			this.allNPCs[k].FightGameObj.DoUpdateBattle(deltaTime);
		}
		this.remain_time -= deltaTime;
		// last_sync_time starts at 0, so a sync is sent on the first tick whose clock reads at
		// least 5000, then at most once per 5000 ms.
		if (currentTimeMillis - this.last_sync_time >= 5000L)
		{
			this.last_sync_time = currentTimeMillis;
			CClientSendMessage.SendBattleSync();
		}
		this.ResetLastUpdateTime();
	}

	public void DoLateUpdate()
	{
	}

	private void DoActorBattleInit(GameActor actor)
	{
		actor.FightGameObj.Init();
		if (actor.RoleType == ACTOR_TYPE.TYPE_PLAYER)
		{
			if (this.battle_type == Battle.BattleType.Hunting)
			{
				if (actor == MissionHuntData.GetHuntCaptain())
				{
					this.hero_leader = (actor as GameHero);
				}
			}
			else if (this.battle_type == Battle.BattleType.Arena)
			{
				if (actor == ArenaData.ArenaHero)
				{
					this.hero_leader = (actor as GameHero);
				}
			}
			else if (actor == GameWorld.MyGuild.CaptainHero)
			{
				this.hero_leader = (actor as GameHero);
			}
		}
		actor.LoadDataAIState();
	}

	private void DoActorBattleClear(GameActor actor)
	{
		actor.ClearDataAIState();
		actor.ClearGameFight();
	}

	/// <summary>
	/// The list is chosen from roleType and the actor's group id; an unknown type or an actor with
	/// the same GuildID and RoleID already in that list is rejected with a logged error and no
	/// init.
	/// </summary>
	public void AddGameActorByType(ACTOR_TYPE roleType, GameActor actor)
	{
		if (actor == null)
		{
			Debug.LogError(string.Empty);
			return;
		}
		List<GameActor> allActorList = this.GetAllActorList(roleType, actor.FightGameObj.group_id);
		if (allActorList == null)
		{
			Debug.LogError(string.Empty);
			return;
		}
		GameActor gameActor = null;
		for (int i = 0; i < allActorList.Count; i++)
		{
			gameActor = allActorList[i];
			if (gameActor != null)
			{
				if (gameActor.GuildID == actor.GuildID && gameActor.RoleID == actor.RoleID)
				{
					Debug.LogError(string.Empty);
					return;
				}
			}
		}
		allActorList.Add(actor);
		// Init runs only after the actor is in its list: it sets up the fight object, may pick the
		// leader hero, then loads the AI state.
		this.DoActorBattleInit(actor);
	}

	/// <summary>
	/// Searches own players, then enemy players, then NPCs, removing the first entry that is the
	/// same object; returns false if none matches.
	/// </summary>
	public bool RemoveGameActor(GameActor actor)
	{
		for (int i = 0; i < this.allMyPlayers.Count; i++)
		{
			if (actor == this.allMyPlayers[i])
			{
				this.allMyPlayers.RemoveAt(i);
				return true;
			}
		}
		for (int j = 0; j < this.allEnemyPlayers.Count; j++)
		{
			if (actor == this.allEnemyPlayers[j])
			{
				this.allEnemyPlayers.RemoveAt(j);
				return true;
			}
		}
		for (int k = 0; k < this.allNPCs.Count; k++)
		{
			if (actor == this.allNPCs[k])
			{
				this.allNPCs.RemoveAt(k);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Finds an actor by type, role id, guild id and group id; a miss logs all four values and
	/// returns null.
	/// </summary>
	public GameActor GetGameActorByType(ACTOR_TYPE roleType, int roleId, long guildID, int group_id)
	{
		List<GameActor> allActorList = this.GetAllActorList(roleType, group_id);
		if (allActorList == null)
		{
			Debug.LogError(string.Empty);
			return null;
		}
		GameActor gameActor = null;
		for (int i = 0; i < allActorList.Count; i++)
		{
			gameActor = allActorList[i];
			if (gameActor != null)
			{
				if (gameActor.GuildID == guildID && gameActor.RoleID == roleId)
				{
					return gameActor;
				}
			}
		}
		Debug.LogError(string.Concat(new object[]
		{
			"roleType=",
			roleType,
			" roleId=",
			roleId,
			" guildID=",
			guildID,
			" group_id=",
			group_id
		}));
		return null;
	}

	public GameActor GetGameActorByTarget(Target data)
	{
		if (data == null)
		{
			return null;
		}
		ACTOR_TYPE type = data.type;
		int id = data.id;
		long guildId = data.guildId;
		int groupId = data.groupId;
		return this.GetGameActorByType(type, id, guildId, groupId);
	}

	/// <summary>
	/// Players with group_id equal to my_battle_group_id go to allMyPlayers, all other player group
	/// ids to allEnemyPlayers; NPC and breakable types ignore group_id.
	/// </summary>
	private List<GameActor> GetAllActorList(ACTOR_TYPE roleType, int group_id = -1)
	{
		switch (roleType)
		{
		case ACTOR_TYPE.TYPE_PLAYER:
			return (group_id != this.my_battle_group_id) ? this.allEnemyPlayers : this.allMyPlayers;
		case ACTOR_TYPE.TYPE_NPC:
			return this.allNPCs;
		case ACTOR_TYPE.TYPE_DESTRUCTION:
			return this.allBrokens;
		default:
			return null;
		}
	}

	private void ResetLastUpdateTime()
	{
		this.last_update_time = Utility.CurrentTimeMillis;
	}

	public void AfterLoadData()
	{
		if (this.hero_leader == null)
		{
			Debug.LogError("主战英雄为空？");
		}
	}

	/// <summary>
	/// True when the actor belongs to this client's guild, the same id comparison IsHost uses.
	/// </summary>
	public bool IsAIPlayer(GameActor actor)
	{
		if (actor == null)
		{
			Debug.LogError(string.Empty);
			return false;
		}
		return actor.GuildID == GameWorld.MyGuild.GlobalID;
	}

	public bool IsMyTeam(GameActor actor)
	{
		if (actor == null)
		{
			Debug.LogError(string.Empty);
			return false;
		}
		return actor.FightGameObj.group_id == this.my_battle_group_id;
	}

	/// <summary>
	/// Uses the first fight entry whose target guild id matches this client's guild; returns false
	/// and leaves the id unchanged if none does.
	/// </summary>
	public bool SetMyBattleGroupID(List<FightObj> data)
	{
		for (int i = 0; i < data.Count; i++)
		{
			Target target = data[i].target;
			if (target.guildId == GameWorld.MyGuild.GlobalID)
			{
				this.my_battle_group_id = target.groupId;
				return true;
			}
		}
		Debug.LogError("找不到自己阵营的组ID，无论任何战斗都要下行的!");
		return false;
	}

	public void SetMyBattleGroupID(int _id)
	{
		this.my_battle_group_id = _id;
	}

	/// <summary>
	/// Returns the input list itself when it is null or empty, otherwise a new list without null or
	/// dead actors.
	/// </summary>
	public List<GameActor> FilterTargetList(List<GameActor> old_list)
	{
		if (old_list == null || old_list.Count <= 0)
		{
			return old_list;
		}
		List<GameActor> list = new List<GameActor>();
		for (int i = 0; i < old_list.Count; i++)
		{
			GameActor gameActor = old_list[i];
			if (gameActor == null)
			{
				continue;
			}
			if (gameActor.IsDie)
			{
				continue;
			}
			list.Add(gameActor);
		}
		return list;
	}

	/// <summary>
	/// Players target all NPCs plus the opposite player side; NPCs target both player lists; any
	/// other role type gets an empty list.
	/// </summary>
	private List<GameActor> GetAllTargetList(GameActor self)
	{
		List<GameActor> list = new List<GameActor>();
		if (self.RoleType == ACTOR_TYPE.TYPE_PLAYER)
		{
			Utility.LinkTwoList<GameActor>(list, this.allNPCs);
			if (this.IsMyTeam(self))
			{
				Utility.LinkTwoList<GameActor>(list, this.allEnemyPlayers);
			}
			else
			{
				Utility.LinkTwoList<GameActor>(list, this.allMyPlayers);
			}
		}
		else if (self.RoleType == ACTOR_TYPE.TYPE_NPC)
		{
			Utility.LinkTwoList<GameActor>(list, this.allMyPlayers);
			Utility.LinkTwoList<GameActor>(list, this.allEnemyPlayers);
		}
		return list;
	}

	public RoleController GetEmitterFollowTarget(GameActor attacker, e_type_emitter_target target_type)
	{
		List<GameActor> allTargetList = this.GetAllTargetList(attacker);
		allTargetList = this.FilterTargetList(allTargetList);
		if (allTargetList == null || allTargetList.Count <= 0)
		{
			Debug.LogError(string.Empty);
			return null;
		}
		switch (target_type)
		{
		case e_type_emitter_target.Min_Distance:
			return this.GetTargetByDistance(attacker, allTargetList, true);
		case e_type_emitter_target.Max_Distance:
			return this.GetTargetByDistance(attacker, allTargetList, false);
		case e_type_emitter_target.Min_HP:
			return this.GetTargetByHP(allTargetList, true);
		case e_type_emitter_target.Max_HP:
			return this.GetTargetByHP(allTargetList, false);
		case e_type_emitter_target.Random:
			return this.GetTargetByRandom(allTargetList);
		default:
			Debug.LogError("find not e_type_emitter_target = " + target_type);
			return null;
		}
	}

	/// <summary>
	/// A non-empty caller list replaces the default candidates; in either case dead and null actors
	/// are removed before choosing.
	/// </summary>
	public RoleController GetAITarget(GameActor self, AITargetType target_type, List<GameActor> list = null)
	{
		List<GameActor> targetList = null;
		ACTOR_TYPE rolType = self.RoleType;
		if (list == null || list.Count <= 0)
		{
			targetList = this.GetAllTargetList(self);
		}
		else
		{
			targetList = list;
		}
		targetList = this.FilterTargetList(targetList);
		if (targetList == null || targetList.Count <= 0)
		{
			return null;
		}
		switch (target_type)
		{
		// Attacker, None and Enemy_Random all pick at random from the filtered candidates.
		case AITargetType.Attacker:
			return this.GetTargetByRandom(targetList);
		case AITargetType.Self_Leader:
			return this.GetTargetByLeader(rolType, targetList, true);
		case AITargetType.None:
		case AITargetType.Enemy_Random:
			return this.GetTargetByRandom(targetList);
		case AITargetType.Enemy_Leader:
			return this.GetTargetByLeader(rolType, targetList, false);
		case AITargetType.Enemy_MinHP:
			return this.GetTargetByHP(targetList, true);
		case AITargetType.Enemy_MaxHP:
			return this.GetTargetByHP(targetList, false);
		default:
			Debug.LogError("find not ai_target = " + target_type);
			return null;
		}
	}

	/// <summary>
	/// For players, Self_Leader returns the own leader hero and Enemy_Leader a random target; for
	/// NPCs the two are swapped, so an NPC's enemy leader is the player leader hero.
	/// </summary>
	private RoleController GetTargetByLeader(ACTOR_TYPE actor_type, List<GameActor> target_list, bool isSelf)
	{
		if (actor_type == ACTOR_TYPE.TYPE_PLAYER)
		{
			if (isSelf)
			{
				return GameWorld.GlobalBattleManager.GetAcotrGameObject(this.HeroLeader);
			}
			return this.GetTargetByRandom(target_list);
		}
		else
		{
			if (actor_type != ACTOR_TYPE.TYPE_NPC)
			{
				Debug.LogError(string.Empty);
				return null;
			}
			if (isSelf)
			{
				return this.GetTargetByRandom(target_list);
			}
			return GameWorld.GlobalBattleManager.GetAcotrGameObject(this.HeroLeader);
		}
	}

	private RoleController GetTargetByRandom(List<GameActor> target_list)
	{
		// The upper bound of the integer Range overload is exclusive, so the index stays in
		// 0..Count-1; callers pass only non-empty lists.
		int index = UnityEngine.Random.Range(0, target_list.Count);
		GameActor actor = target_list[index];
		return GameWorld.GlobalBattleManager.GetAcotrGameObject(actor);
	}

	private RoleController GetTargetByDistance(GameActor attacker, List<GameActor> target_list, bool isMin)
	{
		RoleController acotrGameObject = GameWorld.GlobalBattleManager.GetAcotrGameObject(attacker);
		if (acotrGameObject == null)
		{
			Debug.LogError(string.Empty);
			return null;
		}
		Vector3 position = acotrGameObject.Position;
		float minDistance = float.MaxValue;
		float maxDistance = float.MinValue;
		RoleController result = null;
		for (int i = 0; i < target_list.Count; i++)
		{
			GameActor actor = target_list[i];
			RoleController targetObject = GameWorld.GlobalBattleManager.GetAcotrGameObject(actor);
			if (targetObject == null)
			{
				Debug.LogError(string.Empty);
			}
			else
			{
				Vector3 targetPosition = targetObject.Position;
				float distance = Vector3.Distance(position, targetPosition);
				// Strict comparisons keep the earliest target on a tie; targets without a
				// controller are skipped, so the result is null if none has one.
				if (isMin)
				{
					if (minDistance > distance)
					{
						minDistance = distance;
						result = targetObject;
					}
				}
				else if (maxDistance < distance)
				{
					maxDistance = distance;
					result = targetObject;
				}
			}
		}
		return result;
	}

	private RoleController GetTargetByHP(List<GameActor> target_list, bool isMin)
	{
		int minHP = int.MaxValue;
		int maxHP = int.MinValue;
		GameActor actor = null;
		for (int i = 0; i < target_list.Count; i++)
		{
			GameActor gameActor = target_list[i];
			if (gameActor == null)
			{
				Debug.LogError(string.Empty);
			}
			else
			{
				// As with distance, ties keep the earliest actor; e.g. HP values 40, 20, 20 with
				// isMin give the actor at index 1.
				int curHP = gameActor.CurHP;
				if (isMin)
				{
					if (curHP < minHP)
					{
						minHP = curHP;
						actor = gameActor;
					}
				}
				else if (curHP > maxHP)
				{
					maxHP = curHP;
					actor = gameActor;
				}
			}
		}
		return GameWorld.GlobalBattleManager.GetAcotrGameObject(actor);
	}

	public List<GameActor> GetTargetListByRange(GameActor actor, float distance)
	{
		// Returns null when there are no candidates at all, but an empty list when candidates
		// exist and none are in range.
		List<GameActor> allTargetList = this.GetAllTargetList(actor);
		if (allTargetList == null || allTargetList.Count <= 0)
		{
			return null;
		}
		List<GameActor> list = new List<GameActor>();
		for (int i = 0; i < allTargetList.Count; i++)
		{
			GameActor gameActor = allTargetList[i];
			if (!gameActor.IsDie)
			{
				float distanceByTwoActor = GameWorld.GlobalBattleManager.GetDistanceByTwoActor(actor, gameActor);
				// Only non-negative distances strictly below the range count; with a range of 5,
				// distances 3, 5 and -1 keep only the actor at 3.
				if (distanceByTwoActor >= 0f)
				{
					if (distance > distanceByTwoActor)
					{
						list.Add(gameActor);
					}
				}
			}
		}
		return list;
	}
}
