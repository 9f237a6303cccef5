// Stand-in for the game's servers: one player's state, kept in memory only.
using System.Collections.Generic;
using Proto_JavaNet;

namespace GameServer
{
    using GuildSkill = Proto_JavaNet.GuildSkill;
    using Mail = Proto_JavaNet.Mail;
    using StallGoods = Proto_JavaNet.StallGoods;

    /// <summary>
    /// An account: its platform login, its guild (the player) with heroes, items and guild skills, and what it
    /// has in the world: mails, friends, missions, stall, city line, team and battle room.
    /// </summary>
    public class Account
    {
        public string User;
        public string Password;
        public string Token;
        public Session Session;
        public System.DateTime LeftAt;          // when its last connection ended

        public Guild Guild;
        public readonly List<Hero> Heroes = new List<Hero>();
        public readonly List<Item> Items = new List<Item>();
        public readonly List<GuildSkill> Skills = new List<GuildSkill>();
        public int NextHeroId = 1;

        public readonly List<Mail> Mails = new List<Mail>();
        public readonly Dictionary<long, int> Friends = new Dictionary<long, int>();   // guild id -> Friend.RelationState
        public readonly Dictionary<int, TaskObj> Tasks = new Dictionary<int, TaskObj>();   // by mission pointsid
        public readonly Dictionary<int, List<HeroTraining>> Training = new Dictionary<int, List<HeroTraining>>();
        public readonly List<int> RecruitOffer = new List<int>();
        public readonly List<int> SoulOffer = new List<int>();
        public int FreeRecruit = 1;

        public HuntingPointInfo Hunt;
        public int HuntMission;
        public int HuntDone;
        public readonly List<int> HuntHeroes = new List<int>();

        public Stall Stall;
        public readonly List<StallSellLog> StallLog = new List<StallSellLog>();

        public int MapId = -1;
        public int LineId;
        public int X;
        public int Y;
        public Team Team;
        public Room Room;

        public long Id
        {
            get { return Guild == null ? 0 : Guild.id; }
        }

        public string Name
        {
            get { return Guild == null ? User : Guild.name; }
        }

        public void Send(CmdCode iCmd, object iMsg)
        {
            if (Session != null)
                Session.Send(iCmd, iMsg);
        }

        public void Ok(CmdCode iCmd)
        {
            if (Session != null)
                Session.Ok(iCmd);
        }

        public void Fail(CmdCode iCmd, string iInfo)
        {
            if (Session != null)
                Session.Fail(iCmd, iInfo);
        }

        /// <summary>
        /// A refused request: the error (when there is one) sent as the common result; true when refused.
        /// </summary>
        public bool Refused(CmdCode iCmd, string iError)
        {
            if (iError != null)
                Fail(iCmd, iError);
            return iError != null;
        }

        public Hero Hero(int iMiniId)
        {
            return Heroes.Find(h => h.@base.miniId == iMiniId);
        }

        public Item Item(long iId)
        {
            return Items.Find(i => i.id == iId);
        }

        public int[] FightHeroes
        {
            get { return new[] { Guild.fightHero1MiniId, Guild.fightHero2MiniId, Guild.fightHero3MiniId }; }
            set
            {
                Guild.fightHero1MiniId = value[0];
                Guild.fightHero2MiniId = value[1];
                Guild.fightHero3MiniId = value[2];
            }
        }

        /// <summary>
        /// The captain hero: the first fight hero.
        /// </summary>
        public Hero Captain
        {
            get { return Hero(Guild.fightHero1MiniId) ?? (Heroes.Count > 0 ? Heroes[0] : null); }
        }

        /// <summary>
        /// The state city mates see: a stall, a team.
        /// </summary>
        public int Status
        {
            get { return (Stall == null ? 0 : GameGuild.STATE_SHOP) | (Team == null ? 0 : GameGuild.STATE_TEAM); }
        }

        public ScenePlayer ScenePlayer()
        {
            return new ScenePlayer { playerId = Id, name = Name, level = Guild.level, gx = X, gy = Y, status = Status,
                shopName = Stall == null ? string.Empty : Stall.Name, fightHero = Captain == null ? null : Captain.@base };
        }

        /// <summary>
        /// It as a friend row shows it; offline, the seconds since it left, rounded up (the friend screen takes 0 for online).
        /// </summary>
        public FriendInfo FriendInfo(int iState)
        {
            return new FriendInfo { id = Id, name = Name, level = Guild.level, vipLevel = Guild.vipLevel, state = iState, isOnline = Session != null,
                offlineSecond = Session != null ? 0 : (long)System.Math.Ceiling((System.DateTime.Now - LeftAt).TotalSeconds) };
        }
    }

    /// <summary>
    /// A stall in a city: its name, type and goods still on sale.
    /// </summary>
    public class Stall
    {
        public string Name;
        public int Type;
        public readonly List<StallGoods> Goods = new List<StallGoods>();
        public int SoldCount;
        public int SoldMoney;
    }

    /// <summary>
    /// A market sale or purchase order with its owner.
    /// </summary>
    public class Offer<T>
    {
        public Account Owner;
        public long Id;
        public T Data;
    }

    /// <summary>
    /// A city team: the captain first.
    /// </summary>
    public class Team
    {
        public Account Captain;
        public readonly List<Account> Members = new List<Account>();

        public Proto_JavaNet.Team ToProto()
        {
            Proto_JavaNet.Team team = new Proto_JavaNet.Team { captainPlayerId = Captain.Id };
            foreach (Account member in Members)
                team.players.Add(member.ScenePlayer());
            return team;
        }
    }

    /// <summary>
    /// A battle: the mission, the players in it and every fighter with its hit points.
    /// </summary>
    public class Room
    {
        public int TaskId;
        public int BattleType;
        public Row Mission;
        public Account Host;                    // plays the monsters (publicDataSender)
        public int Damage;                      // the highest damage a player dealt
        public readonly List<Account> Members = new List<Account>();
        public readonly List<FightObj> Fighters = new List<FightObj>();
        public System.DateTime Start = System.DateTime.Now;
        public bool Ended;

        public int LeftMs
        {
            get
            {
                int limit = Mission.Int("limit");
                return limit <= 0 ? int.MaxValue : limit * 1000 - (int)(System.DateTime.Now - Start).TotalMilliseconds;
            }
        }

        public FightObj Find(Target iTarget)
        {
            return Fighters.Find(f => f.target.type == iTarget.type && f.target.id == iTarget.id
                && (iTarget.type != ACTOR_TYPE.TYPE_PLAYER || f.target.guildId == iTarget.guildId));
        }

        public void Send(CmdCode iCmd, object iMsg, Account iExcept = null)
        {
            foreach (Account member in Members)
            {
                if (member != iExcept)
                    member.Send(iCmd, iMsg);
            }
        }
    }
}
