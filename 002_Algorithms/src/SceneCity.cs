/*
 * Holds the client's view of the current city scene: nearby players, the player's battle team and
 * its leader, and the list of lines that can be switched to, with players keyed by guild GlobalID.
 * One static instance is created by CheckSceneCity and released by ClearSceneCity. LoadData
 * rebuilds the near list and team from a full server snapshot, the Notify methods apply
 * incremental server events, and the UI_ methods build lists for display. The team reuses the
 * GameGuild object from the near list when one exists, so both dictionaries can refer to the same
 * object.
 */
using System.Collections.Generic;
public class SceneCity
{
    // 附近玩家
    private Dictionary<long, GameGuild> near_list = new Dictionary<long, GameGuild>();

    // 作战队伍
    public const int TEAM_MEMBER_COUNT = 20;
    /// <summary>
    /// -1 means there is no team leader. ClearTeam restores it to -1.
    /// </summary>
    private long team_leader_id = -1;
    private Dictionary<long, GameGuild> team_member_list = new Dictionary<long, GameGuild>();

    // 可切换分线列表
    private List<SceneLine> line_list = new List<SceneLine>();

    // 当前地图ID
    private int city_id = -1;
    // 当前地图分线
    private int line_id = -1;
    // 当前副本ID
    private int map_id = -1;

    public static SceneCity scene_city = null;
    public static SceneCityManager scene_city_manager = null;
    /// <summary>
    /// Always ends with a fresh SceneCity and manager. Any previous pair is cleared first.
    /// </summary>
    public static void CheckSceneCity()
    {
        if (SceneCity.scene_city != null || SceneCity.scene_city_manager != null)
        {
            SceneCity.ClearSceneCity();
        }

        SceneCity.scene_city = new SceneCity();
        SceneCity.scene_city_manager = new SceneCityManager();
    }
    /// <summary>
    /// Empties the old instance's collections before dropping the references, so code still holding
    /// NearList or TeamMemberList sees them empty.
    /// </summary>
    public static void ClearSceneCity()
    {
        SceneCity.scene_city.Clear();
        SceneCity.scene_city_manager = null;
        SceneCity.scene_city = null;
    }
    #region public
    public Dictionary<long, GameGuild> NearList
    {
        get { return near_list; }
    }
    public long TeamLeaderID
    {
        get { return team_leader_id; }
    }
    public Dictionary<long, GameGuild> TeamMemberList
    {
        get { return team_member_list; }
    }
    public List<SceneLine> LineList
    {
        get { return line_list; }
    }
    public bool IsHasLine
    {
        get { return line_list.Count > 0; }
    }

    public int CityID
    {
        get { return city_id; }
    }
    public int LineID
    {
        get { return line_id; }
    }

    /// <summary>
    /// Only the collections are emptied. The city, line and map IDs keep their values until
    /// LoadData sets them again.
    /// </summary>
    public void Clear()
    {
        near_list.Clear();
        this.ClearTeam();
        line_list.Clear();
    }
    #endregion

    #region data
    /// <summary>
    /// A duplicate GlobalID is logged and rejected, and the first guild stored under that ID is
    /// kept.
    /// </summary>
    private bool AddPlayerByNear(GameGuild guild)
    {
        if (guild == null) return false;
        if (near_list.ContainsKey(guild.GlobalID))
        {
            UnityEngine.Debug.LogError("警告：已经有相同的公会ID存在！" + guild.GlobalID);
            return false;
        }
        near_list[guild.GlobalID] = guild;
        return true;
    }
    /// <summary>
    /// Silently ignores null guilds, guilds already in the team, and any addition once
    /// TEAM_MEMBER_COUNT (20) members are present, so a 21st member is dropped.
    /// </summary>
    private void AddPlayerByTeam(GameGuild guild)
    {
        if (guild == null) return;
        if (team_member_list.ContainsKey(guild.GlobalID)) return;
        if (team_member_list.Count >= TEAM_MEMBER_COUNT) return;
        team_member_list[guild.GlobalID] = guild;
    }
    /// <summary>
    /// Replaces the near list from the snapshot but leaves the line list alone. A null myTeam makes
    /// LoadTeam return early, which keeps the existing team.
    /// </summary>
    public bool LoadData(Proto_JavaNet.SceneData data)
    {
        if (data == null)
        {
            UnityEngine.Debug.LogError("data = null???");
            return false;
        }
        this.city_id = data.sceneCityId;
        this.line_id = data.sceneLineId;
        this.map_id = data.sceneMapId;
        this.near_list.Clear();
        for (int i = 0; i < data.players.Count; ++i)
        {
            // 附近玩家数据
            this.AddPlayerByNear(this.ParseScenePlayer(data.players[i]));
        }

        // 队伍数据
        this.LoadTeam(data.myTeam);
        return true;
    }
    /// <summary>
    /// Creates a new guild whose captain hero is built from fightHero and placed at the snapshot's
    /// gx, gy position.
    /// </summary>
    private GameGuild ParseScenePlayer(Proto_JavaNet.ScenePlayer data)
    {
        GameGuild guild = new GameGuild();
        guild.GlobalID = data.playerId;
        guild.Name = data.name;
        guild.Level = data.level;
        guild.state = data.status;
        guild.shop_name = data.shopName;
        GameHero captain_hero = GameHero.CreateBaseHero(data.fightHero);
        captain_hero.SetPosition(data.gx, data.gy);
        guild.AddSceneHero(captain_hero);
        return guild;
    }
    public void ClearTeam()
    {
        this.team_leader_id = -1;
        this.team_member_list.Clear();
    }
    /// <summary>
    /// Each member's guild comes from the near list first, then the local player's own guild, and
    /// otherwise is parsed fresh; a freshly parsed guild is not added to the near list. Members
    /// without a captain hero are logged and skipped.
    /// </summary>
    public void LoadTeam(Proto_JavaNet.Team data)
    {
        if (data == null) return;
        this.ClearTeam();
        this.team_leader_id = data.captainPlayerId;
        for (int i = 0; i < data.players.Count; ++i)
        {
            Proto_JavaNet.ScenePlayer scene_player = data.players[i];

            GameGuild guild = this.FindGuildByNear(scene_player.playerId);
            if (guild == null)
            {
                if (scene_player.playerId == GameWorld.MyGuild.GlobalID)
                {
                    guild = GameWorld.MyGuild;
                }
                else
                {
                    guild = this.ParseScenePlayer(scene_player);
                }
            }
            if (guild.CaptainHero == null)
            {
                UnityEngine.Debug.LogError("队伍数据有问题");
                continue;
            }
            this.AddPlayerByTeam(guild);
        }
    }
    /// <summary>
    /// Reuses the near-list guild when there is one, otherwise parses a new one. The result is
    /// returned even when AddPlayerByTeam ignores it.
    /// </summary>
    public GameGuild NotifyTeamAddPlayer(Proto_JavaNet.ScenePlayer data)
    {
        GameGuild guild = this.FindGuildByNear(data.playerId);
        if (guild == null)
        {
            guild = this.ParseScenePlayer(data);
        }
        this.AddPlayerByTeam(guild);
        return guild;
    }
    public void NotifyTeamDelPlayer(long guild_id)
    {
        if (!team_member_list.ContainsKey(guild_id))
        {
            UnityEngine.Debug.LogError("guild_id=" + guild_id);
            return;
        }
        team_member_list.Remove(guild_id);
    }
    /// <summary>
    /// The new leader must already be a team member. Otherwise the change is logged and ignored.
    /// </summary>
    public void NotifyTeamLeaderChange(long guild_id)
    {
        if (!team_member_list.ContainsKey(guild_id))
        {
            UnityEngine.Debug.LogError("");
            return;
        }
        team_leader_id = guild_id;
    }
    /// <summary>
    /// Scans the members and returns null when the leader ID is -1 or is not in the team.
    /// </summary>
    public GameGuild TeamLeader()
    {
        foreach (GameGuild guild in this.team_member_list.Values)
        {
            if (guild.GlobalID == team_leader_id)
            {
                return guild;
            }
        }
        return null;
    }
    public GameGuild FindGuildByTeam(long guild_id)
    {
        if (!team_member_list.ContainsKey(guild_id)) return null;
        return team_member_list[guild_id];
    }
    /// <summary>
    /// Appends to the existing line list. Only Clear empties it.
    /// </summary>
    public void LoadLine(Proto_JavaNet.S2CCityLineList data)
    {
        for (int i = 0; i < data.lines.Count; ++i)
        {
            this.line_list.Add(new SceneLine(data.lines[i]));
        }
    }
    public GameGuild FindGuildByNear(long guild_id)
    {
        if (!near_list.ContainsKey(guild_id)) return null;
        return near_list[guild_id];
    }
    /// <summary>
    /// The parsed guild is returned even when AddPlayerByNear rejects it as a duplicate.
    /// </summary>
    public GameGuild NotifyAddGuild(Proto_JavaNet.ScenePlayer data)
    {
        GameGuild guild = this.ParseScenePlayer(data);
        this.AddPlayerByNear(guild);
        return guild;
    }
    public void NotifyDelGuild(long guild_id)
    {
        if (!near_list.ContainsKey(guild_id))
        {
            UnityEngine.Debug.LogError("");
            return;
        }
        near_list.Remove(guild_id);
    }
    /// <summary>
    /// Each player is looked up in the team first, then the near list, then matched against the own
    /// guild. Unknown players are logged and skipped. A status of -1 and an empty shop name mean
    /// unchanged. If either coordinate differs from -1, both coordinates are written. A new fight
    /// hero takes the captain's server position, and the UI is notified for every player that was
    /// found.
    /// </summary>
    public void NotifyPlayerChange(Proto_JavaNet.S2CMapNoticePlayerChange data)
    {
        for (int i = 0; i < data.players.Count; ++i)
        {
            Proto_JavaNet.ScenePlayer player = data.players[i];
            GameGuild guild = this.FindGuildByTeam(player.playerId);
            if (guild == null)
                guild = this.FindGuildByNear(player.playerId);
            if (guild == null && player.playerId == GameWorld.MyGuild.GlobalID)
                guild = GameWorld.MyGuild;
            if (guild == null)
            {
                UnityEngine.Debug.LogError("player.playerId = " + player.playerId);
                continue;
            }
            if (player.status != -1)
            {
                guild.state = player.status;
            }
            if (!Utility.isNullText(player.shopName))
            {
                guild.shop_name = player.shopName;
            }
            if (player.gx != -1 || player.gy != -1)
            {
                guild.CaptainHero.SetPosition(player.gx, player.gy);
            }
            if (player.fightHero != null)
            {
                GameHero hero = GameHero.CreateBaseHero(player.fightHero);
                hero.SetPosition(guild.CaptainHero.ServerPosition);
                guild.AddSceneHero(hero);
            }
            MsgHandler.NotifyMapPlayerChange(guild);
        }
    }
    #endregion

    #region UI
    public List<SceneLine> UI_GetSceneLineByTag(LineTag tag)
    {
        List<SceneLine> result = new List<SceneLine>();
        for (int i = 0; i < line_list.Count; ++i)
        {
            if (tag == line_list[i].tag)
                result.Add(line_list[i]);
        }
        return result;
    }
    /// <summary>
    /// The leader is moved to the front and the others follow in dictionary order. With no team
    /// members, the list holds only the player's own guild.
    /// </summary>
    public List<GameGuild> UI_GetMyTeamList()
    {
        List<GameGuild> result = new List<GameGuild>();
        foreach (GameGuild ite in team_member_list.Values)
        {
            if (ite.GlobalID == team_leader_id)
                result.Insert(0, ite);
            else
                result.Add(ite);
        }
        if (result.Count == 0)
            result.Add(GameWorld.MyGuild);
        return result;
    }
    /// <summary>
    /// State -1 returns everyone, and 0, 1, 2 and 4 filter by idle, PK, shop and team respectively.
    /// Any other value, 3 included, returns an empty list.
    /// </summary>
    public List<GameGuild> UI_GetNearListByState(int state = -1)
    {
        List<GameGuild> result = new List<GameGuild>();
        foreach (GameGuild guild in near_list.Values)
        {
            switch (state)
            {
                case -1: break;
                case 0: if (guild.IsIdle == false) continue; break;
                case 1: if (guild.IsPK == false) continue; break;
                case 2: if (guild.IsShop == false) continue; break;
                case 4: if (guild.IsTeam == false) continue; break;
                default: { continue; }
            }
            result.Add(guild);
        }
        return result;
    }
    /// <summary>
    /// With no team, the player's own guild ID counts as leader. Otherwise the stored leader ID is
    /// returned as it is, which can be -1.
    /// </summary>
    public long UI_GetTeamLeaderID()
    {
        if (team_member_list.Count <= 0)
            return GameWorld.MyGuild.GlobalID;
        return team_leader_id;
    }
    #endregion
}
/// <summary>
/// Copies one server line entry, casting the tag and status integers to LineTag and
/// e_type_serverStatus with no range check.
/// </summary>
public class SceneLine
{
    public int id;
    public string name;
    public LineTag tag;
    public e_type_serverStatus state;
    public SceneLine(Proto_JavaNet.SceneLine data)
    {
        this.id = data.id;
        this.name = data.name;
        this.tag = (LineTag)data.tag;
        this.state = (e_type_serverStatus)data.status;
    }
}
public class SceneCityManager { }
