// Stand-in for the game's servers: platform login, server list, game login, guild and hero creation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Proto_JavaNet;

namespace GameServer
{
    public partial class Server
    {
        readonly Dictionary<string, Account> mAccounts = new Dictionary<string, Account>();
        long mNextId = 1;               // items, mails, goods, orders
        long mNextGuildId = 50001001;

        Account ByGuild(long iGuildId)
        {
            return mAccounts.Values.FirstOrDefault(a => a.Guild != null && a.Guild.id == iGuildId);
        }

        /// <summary>
        /// This server as a game server (area) of the list: its own loopback address and port.
        /// </summary>
        AreaInfo Area()
        {
            return new AreaInfo { id = 1, name = "1", areaIp = HOST, areaPort = mPort, status = (int)e_type_serverStatus.server_status_free, tag = 1 };
        }

        void RegisterLogin()
        {
            OnAny<C2SHeartBeatMeg>(CmdCode.COMMON_HEART_BEAT, (s, m) => { });
            OnAny<C2SLoginServerCheck>(CmdCode.LOGIN_SERVER_CHECK, (s, m) =>
            {
                s.Send(CmdCode.LOGIN_SERVER_CHECK, new S2CLoginServerCheck { maxServerId = 1, area = Area() });
            });
            OnAny<C2SAreaList>(CmdCode.PLAT_SERVER_LIST, (s, m) =>
            {
                S2CAreaList reply = new S2CAreaList();
                if (m.start <= 1 && (m.end >= 1 || m.start == 0))
                    reply.areas.Add(Area());
                s.Send(CmdCode.PLAT_SERVER_LIST, reply);
            });
            OnAny<C2SLogin>(CmdCode.PLAT_LOGIN, (s, m) =>
            {
                Account account;
                if (!mAccounts.TryGetValue(m.userName, out account))
                    mAccounts[m.userName] = account = new Account { User = m.userName, Password = m.password };
                else if (account.Password != m.password)
                {
                    s.Fail(CmdCode.PLAT_LOGIN, "密码错误");
                    return;
                }
                account.Token = Guid.NewGuid().ToString("N");
                s.Send(CmdCode.PLAT_LOGIN, new S2CLogin { token = account.Token });
            });
            OnAny<C2SCheckLogin>(CmdCode.GAME_CHECK_LOGIN, (s, m) =>
            {
                Account account = mAccounts.Values.FirstOrDefault(a => a.Token != null && a.Token == m.token);
                if (account == null)
                {
                    s.Fail(CmdCode.GAME_CHECK_LOGIN, "登录已失效");
                    return;
                }
                Session old = account.Session;
                if (old != null && old != s)
                {
                    LeaveWorld(account);
                    old.Account = null;
                    old.Close();
                }
                s.Account = account;
                account.Session = s;
                s.Send(CmdCode.GAME_CHECK_LOGIN, new S2CCheckLogin { guildId = account.Id, roleNum = account.Heroes.Count });
            });
            OnAny<C2SGuildCreate>(CmdCode.GAME_CREATE_PRIME, (s, m) =>
            {
                if (s.Account == null)
                {
                    s.Fail(CmdCode.GAME_CREATE_PRIME, "not logged in");
                    return;
                }
                if (s.Account.Guild == null)
                    NewGuild(s.Account, m.name);
                s.Send(CmdCode.GAME_CREATE_HERO, new S2CGuildCreate { guildId = s.Account.Id });
            });
            On<C2SHeroCreate>(CmdCode.GAME_CREATE_HERO, (a, m) =>
            {
                if (NewHero(a, m.heroTypeId) == null)
                {
                    a.Fail(CmdCode.GAME_CREATE_HERO, "没有这个英雄: " + m.heroTypeId);
                    return;
                }
                a.Ok(CmdCode.GAME_CREATE_HERO);
            });
            On<C2SGuildLogin>(CmdCode.GAME_PRIME_LOGIN, (a, m) =>
            {
                PushTables(a);
                S2CLoginNotify notify = new S2CLoginNotify { guild = a.Guild, sceneType = 0 };
                int[] fight = a.FightHeroes;
                foreach (Hero hero in a.Heroes)
                {
                    if (Array.IndexOf(fight, hero.@base.miniId) >= 0)
                        notify.figthHeros.Add(hero);
                    else
                        notify.allNotFigthHeroBases.Add(hero.@base);
                }
                notify.equipItems.AddRange(a.Items.Where(i => i.heroMiniId > 0));
                notify.allItemCount = a.Items.Count(i => i.heroMiniId <= 0);
                notify.skills.AddRange(a.Skills);
                a.Send(CmdCode.PRIME_INFO, notify);
                a.Ok(CmdCode.GAME_PRIME_LOGIN);
                if (a.Heroes.Count == 0)
                    a.Send(CmdCode.SCENE_REFURBISH, new S2CSceneRefurbish { sceneType = 0 });
            });
        }

        /// <summary>
        /// The tables the client reloads at login, from the same CSV files, then the map data and the emitters' xml.
        /// </summary>
        void PushTables(Account iAccount)
        {
            S2CUpdateDefine define = new S2CUpdateDefine();
            foreach (string name in Tables.Pushed)
            {
                string file = mTables.FileOf("Table", name);
                if (file != null)
                    define.datas.Add(new DefineMeg { fileName = name + ".xls", data = File.ReadAllBytes(file) });
            }
            iAccount.Send(CmdCode.GAME_PUSH_EXCEL_DEFINE, define);
            S2CUpdateMapData maps = new S2CUpdateMapData();
            foreach (string file in Directory.GetFiles(Path.Combine(mTables.ResourcesDir, "mapData")))
                maps.datas.Add(new DefineMeg { fileName = Path.GetFileName(file), data = File.ReadAllBytes(file) });
            iAccount.Send(CmdCode.GAME_PUSH_MAP_DATA, maps);
            S2CUpdateXmlData xml = new S2CUpdateXmlData();
            xml.datas.Add(new DefineMeg { fileName = "fly_emitter.xml", data = File.ReadAllBytes(Path.Combine(mTables.ResourcesDir, "fly_emitter.xml")) });
            iAccount.Send(CmdCode.GAME_PUSH_XML_DATA, xml);
        }

        /// <summary>
        /// A new guild as born_guild and guild_exp give it at level 1, with its born items.
        /// </summary>
        void NewGuild(Account iAccount, string iName)
        {
            Row born = mTables.Find("born_guild", "id", 1) ?? new Row(new Dictionary<string, string>());
            Guild guild = new Guild { id = mNextGuildId++, name = iName, level = 1, curtExp = 0, money1 = born.Int("money1"),
                money2 = born.Int("money2"), money3 = born.Int("money3"), talent = born.Int("skillpoint"), elite = 0, fightHero1MiniId = 0,
                fightHero2MiniId = 0, fightHero3MiniId = 0, prestige = 0, honorScores = 0, lucky = 0, vipLevel = 0 };
            SetGuildLevel(guild);
            guild.curManual = guild.maxManual;
            iAccount.Guild = guild;
            for (int i = 1; i <= 3; i++)
                AddItems(iAccount, born.Int("item" + i), born.Int("amount" + i), false);
        }

        void SetGuildLevel(Guild iGuild)
        {
            Row exp = mTables.Find("guild_exp", "guillevel", iGuild.level);
            iGuild.maxExp = exp == null ? 0 : exp.Int("exp");
            iGuild.maxManual = exp == null ? 0 : exp.Int("manual");
        }

        /// <summary>
        /// A new hero of the given grade (the table's lowest by default) with its born skills and born items; it takes the first free fight place.
        /// </summary>
        Hero NewHero(Account iAccount, int iHeroId, int iGrade = -1)
        {
            Row table = mTables.FindAll("hero", "heroid", iHeroId).OrderBy(r => r.Int("grade")).FirstOrDefault(r => iGrade < 0 || r.Int("grade") == iGrade);
            if (table == null)
                return null;
            HeroBase heroBase = new HeroBase { miniId = iAccount.NextHeroId++, guildId = iAccount.Id, tableId = iHeroId, level = 1, curExp = 0, grade = table.Int("grade") };
            Hero hero = new Hero { @base = heroBase, trainingCount = 0 };
            NewGod(hero);
            SetBornSkills(hero);
            iAccount.Heroes.Add(hero);
            int[] fight = iAccount.FightHeroes;
            int free = Array.FindIndex(fight, id => id <= 0);
            if (free >= 0)
            {
                fight[free] = hero.@base.miniId;
                iAccount.FightHeroes = fight;
            }
            foreach (Row born in mTables.FindAll("born_item", "heroid", iHeroId))
            {
                foreach (Item item in AddItems(iAccount, born.Int("item"), 1, false))
                    item.heroMiniId = hero.@base.miniId;
            }
            return hero;
        }

        /// <summary>
        /// The hero's skills as born_skill gives them, with all its talent points free again.
        /// </summary>
        void SetBornSkills(Hero iHero)
        {
            iHero.skills.Clear();
            iHero.allTalent = mTables.Rows("hero_exp").Where(r => r.Int("level") <= iHero.@base.level).Sum(r => r.Int("skillpoint"));
            iHero.remainTalent = iHero.allTalent;
            iHero.skillid1 = 0;
            iHero.skillid2 = 0;
            iHero.skillid3 = 0;
            foreach (Row born in mTables.FindAll("born_skill", "heroid", iHero.@base.tableId))
            {
                HeroSkill skill = new HeroSkill { heroMiniId = iHero.@base.miniId, modelId = born.Int("skillid"), level = born.Int("skilllv"), level2 = 0 };
                iHero.skills.Add(skill);
                switch ((e_type_skill_usePos)born.Int("position"))
                {
                    case e_type_skill_usePos.pos_skill1: iHero.skillid1 = skill.modelId; break;
                    case e_type_skill_usePos.pos_skill2: iHero.skillid2 = skill.modelId; break;
                    case e_type_skill_usePos.pos_skill3: iHero.skillid3 = skill.modelId; break;
                }
            }
        }

        /// <summary>
        /// Items of a model added to the guild, filling stacks up to the item table's stacknum; pushed when iPush.
        /// </summary>
        List<Item> AddItems(Account iAccount, int iModelId, int iCount, bool iPush = true)
        {
            List<Item> added = new List<Item>();
            List<Item> updated = new List<Item>();
            if (iModelId <= 0 || iCount <= 0)
                return added;
            Row table = mTables.Find("item", "id", iModelId);
            int stack = Math.Max(1, table == null ? 1 : table.Int("stacknum"));
            foreach (Item item in iAccount.Items.Where(i => i.modelId == iModelId && i.heroMiniId <= 0 && i.count < stack))
            {
                int put = Math.Min(iCount, stack - item.count);
                item.count += put;
                iCount -= put;
                updated.Add(item);
                if (iCount == 0)
                    break;
            }
            int degree = table == null ? 0 : table.Int("degree");
            while (iCount > 0)
            {
                Item item = new Item { id = mNextId++, modelId = iModelId, count = Math.Min(iCount, stack), quality = degree, heroMiniId = 0,
                    status = ActorItem.ITEM_STATUS_NEW, intensCount = 0, inlayCount = 0, qualityRandomValue = DegreeRandom(degree), qualityRandomValue2 = DegreeRandom(degree), times = 0 };
                iCount -= item.count;
                iAccount.Items.Add(item);
                added.Add(item);
            }
            if (iPush)
            {
                ItemsUpdated(iAccount, updated);
                ItemsAdded(iAccount, added);
            }
            return added;
        }

        /// <summary>
        /// An intensify value by the item's degree, as ServerItemManager gives it: 60-69 for the first degree, ten more a degree, 100 for the fifth.
        /// </summary>
        int DegreeRandom(int iDegree)
        {
            int low = 60 + 10 * iDegree;
            return iDegree >= (int)e_type_itemDegree.Degree_5 ? 100 : mRandom.Next(low, low + 10);
        }

        int Count(Account iAccount, int iModelId)
        {
            return iAccount.Items.Where(i => i.modelId == iModelId).Sum(i => i.count);
        }

        /// <summary>
        /// Takes a number of a model from the guild's items; false, and nothing taken, when it has fewer.
        /// </summary>
        bool TakeItems(Account iAccount, int iModelId, int iCount)
        {
            if (Count(iAccount, iModelId) < iCount)
                return false;
            foreach (Item item in iAccount.Items.Where(i => i.modelId == iModelId).ToList())
            {
                int take = Math.Min(iCount, item.count);
                if (take > 0)
                    TakeItem(iAccount, item, take);
                iCount -= take;
            }
            return true;
        }

        /// <summary>
        /// Takes a number from one item; the item goes when none is left. Pushes the change.
        /// </summary>
        void TakeItem(Account iAccount, Item iItem, int iCount)
        {
            iItem.count -= iCount;
            if (iItem.count > 0)
            {
                ItemsUpdated(iAccount, new List<Item> { iItem });
                return;
            }
            iAccount.Items.Remove(iItem);
            iAccount.Send(CmdCode.ITEM_S2C_DELETE, new S2CItemDelete { deleteIds = { iItem.id } });
        }

        void ItemsAdded(Account iAccount, List<Item> iItems)
        {
            if (iItems.Count == 0)
                return;
            S2CItemAdd add = new S2CItemAdd();
            add.items.AddRange(iItems);
            iAccount.Send(CmdCode.ITEM_S2C_ADD, add);
        }

        void ItemsUpdated(Account iAccount, List<Item> iItems)
        {
            if (iItems.Count == 0)
                return;
            S2CItemUpdate update = new S2CItemUpdate();
            update.items.AddRange(iItems);
            iAccount.Send(CmdCode.ITEM_S2C_UPDATE, update);
        }

        void GuildChanged(Account iAccount)
        {
            iAccount.Send(CmdCode.PRIME_ATTR_UPDATE, new S2CGuildUPdateNotify { guild = iAccount.Guild });
        }

        void HeroChanged(Account iAccount, Hero iHero)
        {
            iAccount.Send(CmdCode.HERO_UPDATE, new S2CHeroUpdate { hero = iHero });
        }

        /// <summary>
        /// Pays a money (1, 2 or 3) of the guild; false, and nothing paid, when there is not enough.
        /// </summary>
        bool Pay(Account iAccount, int iType, int iValue)
        {
            Guild guild = iAccount.Guild;
            int have = iType == 1 ? guild.money1 : iType == 2 ? guild.money2 : iType == 3 ? guild.money3 : int.MaxValue;
            if (iValue > 0 && have < iValue)
                return false;
            AddMoney(iAccount, iType, -iValue);
            return true;
        }

        /// <summary>
        /// Pays moneys 1, 2 and 3 together; false, and nothing paid, when one is short.
        /// </summary>
        bool Pay(Account iAccount, int iMoney1, int iMoney2, int iMoney3)
        {
            Guild guild = iAccount.Guild;
            if (guild.money1 < iMoney1 || guild.money2 < iMoney2 || guild.money3 < iMoney3)
                return false;
            AddMoney(iAccount, 1, -iMoney1);
            AddMoney(iAccount, 2, -iMoney2);
            AddMoney(iAccount, 3, -iMoney3);
            return true;
        }

        /// <summary>
        /// Pays the first money as what the client shows as gold (GameGuild.Money1_2): the second money first, what it has
        /// beyond its own cost, then the first; the third money beside it.
        /// </summary>
        bool PayGold(Account iAccount, int iValue, int iMoney2 = 0, int iMoney3 = 0)
        {
            Guild guild = iAccount.Guild;
            int second = Math.Max(0, Math.Min(guild.money2 - iMoney2, iValue));
            return Pay(iAccount, iValue - second, iMoney2 + second, iMoney3);
        }

        /// <summary>
        /// The value of a row of the Setting table by its key, 0 when there is none.
        /// </summary>
        int Setting(string iKey)
        {
            Row row = mTables.Rows("Setting").Find(r => r.Text("strkey") == iKey);
            return row == null ? 0 : row.Int("intValue");
        }

        void AddMoney(Account iAccount, int iType, int iValue)
        {
            Guild guild = iAccount.Guild;
            if (iType == 1)
                guild.money1 += iValue;
            else if (iType == 2)
                guild.money2 += iValue;
            else if (iType == 3)
                guild.money3 += iValue;
        }

        /// <summary>
        /// A connection ended: its player leaves the city, the team and the battle.
        /// </summary>
        void Leave(Session iSession)
        {
            Account account = iSession.Account;
            if (account == null || account.Session != iSession)
                return;
            LeaveWorld(account);
            account.Session = null;
            account.LeftAt = DateTime.Now;
        }

        void LeaveWorld(Account iAccount)
        {
            LeaveRoom(iAccount);
            LeaveTeam(iAccount, TeamDisbandType.Disband);
            LeaveCity(iAccount);
        }
    }
}
