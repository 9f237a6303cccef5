// Stand-in for the game's servers: heroes, their skills, training, recruiting and the guild's buildings.
using System;
using System.Collections.Generic;
using System.Linq;
using Proto_JavaNet;

namespace GameServer
{
    using GuildSkill = Proto_JavaNet.GuildSkill;

    public partial class Server
    {
        /// <summary>
        /// Registers the server's handlers for hero requests: the three-slot fight line-up, hero
        /// info, hiring from hero_employ, grade breakthroughs, godhood elite, training, soul
        /// exchange and random recruiting, hero skills, and the guild's buildings. Most handlers
        /// build an error string with a chain of conditionals, hand it to a.Refused and return when
        /// that refuses, and only then spend money or items and change state. After a change they
        /// push HeroChanged or GuildChanged, then answer with a.Ok or a reply. OnHero wraps each
        /// per-hero request with the hero lookup. Training results wait in a.Training between the
        /// training request and its save or reset. FillOffer rerolls the recruit and soul offers
        /// held on the account.
        /// </summary>
        void RegisterHero()
        {
            On<C2SSetFithtHero>(CmdCode.PRIME_SET_FIGTH_HERO, (a, m) =>
            {
                int position = m.position - 1;
                if (position < 0 || position > 2 || a.Hero(m.miniId) == null)
                {
                    a.Fail(CmdCode.PRIME_SET_FIGTH_HERO, "系统错误");
                    return;
                }
                int[] fight = a.FightHeroes;
                int from = Array.IndexOf(fight, m.miniId);
                int old = fight[position];
                fight[position] = m.miniId;
                if (from >= 0)
                    fight[from] = old;
                a.FightHeroes = fight.Where(id => id > 0).Concat(new[] { 0, 0, 0 }).Take(3).ToArray();
                GuildChanged(a);
                a.Ok(CmdCode.PRIME_SET_FIGTH_HERO);
            });
            OnHero<C2SHeroInfo>(CmdCode.HERO_INFO, m => m.miniId, (a, hero, m) =>
            {
                a.Send(CmdCode.HERO_INFO, new S2CHeroInfo { hero = hero });
            });
            On<C2SNewHeroList>(CmdCode.NEW_HERO_LIST, (a, m) =>
            {
                S2CNewHeroList reply = new S2CNewHeroList();
                foreach (Row row in mTables.Rows("hero_employ"))
                {
                    if (!a.Heroes.Any(h => h.@base.tableId == row.Int("heroid")))
                        reply.dataIds.Add(row.Int("heroid"));
                }
                a.Send(CmdCode.NEW_HERO_LIST, reply);
            });
            On<C2SNewHeroBuy>(CmdCode.NEW_HERO_BUY, (a, m) =>
            {
                Row employ = mTables.Find("hero_employ", "heroid", m.dataId);
                string error = employ == null || mTables.Find("hero", "heroid", m.dataId) == null ? "没有这个英雄: " + m.dataId
                    : !PayGold(a, employ.Int("money")) ? "金钱不足" : null;
                if (a.Refused(CmdCode.NEW_HERO_BUY, error))
                    return;
                HeroAdded(a, NewHero(a, m.dataId));
                a.Ok(CmdCode.NEW_HERO_BUY);
            });
            // A breakthrough takes the souls the hero's grade row asks, up to the last grade hero.txt holds.
            OnHero<C2SHeroAdvanced>(CmdCode.HERO_GREAE_UPDATE, m => m.heroMiniId, (a, hero, m) =>
            {
                List<Row> grades = mTables.FindAll("hero", "heroid", hero.@base.tableId);
                Row now = grades.Find(r => r.Int("grade") == hero.@base.grade);
                string error = now == null || !grades.Any(r => r.Int("grade") == hero.@base.grade + 1) ? "已达到最高品阶"
                    : !TakeItems(a, now.Int("soul"), now.Int("soul_amount")) ? "英灵不足" : null;
                if (a.Refused(CmdCode.HERO_GREAE_UPDATE, error))
                    return;
                hero.@base.grade++;
                HeroChanged(a, hero);
                a.Send(CmdCode.HERO_GREAE_UPDATE, new S2CHeroAdvanced());
            });
            // Elite goes into the hero's god up to what its level's row asks in all (hero_godhood's elite); that reached, the
            // level goes up while the god has a next one.
            OnHero<C2SGodhoodUp>(CmdCode.HERO_GODHOOD_UP, m => m.heroMiniId, (a, hero, m) =>
            {
                Row level = GodRow(hero, hero.godLevel);
                int need = level == null ? 0 : level.Int("elite") - hero.godElite;
                string error = need <= 0 ? "神格已达最高等级" : m.elite <= 0 || a.Guild.elite < m.elite ? "精華不足" : null;
                if (a.Refused(CmdCode.HERO_GODHOOD_UP, error))
                    return;
                int elite = Math.Min(m.elite, need);
                a.Guild.elite -= elite;
                hero.godElite += elite;
                if (elite == need && GodRow(hero, hero.godLevel + 1) != null)
                    hero.godLevel++;
                HeroChanged(a, hero);
                GuildChanged(a);
                a.Ok(CmdCode.HERO_GODHOOD_UP);
            });
            OnHero<C2SGodhoodReset>(CmdCode.HERO_GODHOOD_RESET, m => m.heroMiniId, (a, hero, m) =>
            {
                a.Guild.elite += hero.godElite;
                NewGod(hero);
                HeroChanged(a, hero);
                GuildChanged(a);
                a.Ok(CmdCode.HERO_GODHOOD_RESET);
            });
            OnHero<C2STriaining>(CmdCode.HERO_TRIAINING, m => m.heroMiniId, (a, hero, m) =>
            {
                string error = hero.trainingCount >= Setting("TRAININT_TIME_MAX") ? "已達到鍛鍊的最大次數" : !PayTraining(a, "TRAININT") ? "金钱不足" : null;
                if (a.Refused(CmdCode.HERO_TRIAINING, error))
                    return;
                GuildChanged(a);
                List<int> powers = mTables.Rows("power").Select(r => r.Int("id")).Where(id => id > 0).ToList();
                S2CTriaining reply = new S2CTriaining { heroMiniId = hero.@base.miniId, type = 0 };
                for (int i = 0; i < 3 && powers.Count > 0; i++)
                {
                    int index = mRandom.Next(powers.Count);
                    reply.trainingPowers.Add(new HeroTraining { power = powers[index], powerValue = mRandom.Next(1, 11) * hero.@base.level });
                    powers.RemoveAt(index);
                }
                a.Training[hero.@base.miniId] = reply.trainingPowers;
                a.Send(CmdCode.HERO_TRIAINING, reply);
            });
            OnHero<C2STriainingSave>(CmdCode.HERO_TRIAINING_SAVE, m => m.heroMiniId, (a, hero, m) =>
            {
                List<HeroTraining> powers;
                if (!a.Training.TryGetValue(hero.@base.miniId, out powers))
                {
                    a.Fail(CmdCode.HERO_TRIAINING_SAVE, "没有锻炼结果");
                    return;
                }
                a.Training.Remove(hero.@base.miniId);
                hero.trainingPowers.Clear();
                hero.trainingPowers.AddRange(powers);
                hero.trainingCount++;
                HeroChanged(a, hero);
                S2CTriainingSave reply = new S2CTriainingSave { heroMiniId = hero.@base.miniId };
                reply.trainingPowers.AddRange(powers);
                a.Send(CmdCode.HERO_TRIAINING_SAVE, reply);
            });
            // A reset clears the training and its count, for the reset cost.
            OnHero<C2STriainingReset>(CmdCode.HERO_TRIAINING_RESET, m => m.heroMiniId, (a, hero, m) =>
            {
                string error = hero.trainingCount == 0 ? "角色尚未鍛鍊，無法重置" : !PayTraining(a, "TRAININT_RESET") ? "金钱不足" : null;
                if (a.Refused(CmdCode.HERO_TRIAINING_RESET, error))
                    return;
                hero.trainingPowers.Clear();
                hero.trainingCount = 0;
                a.Training.Remove(hero.@base.miniId);
                HeroChanged(a, hero);
                GuildChanged(a);
                a.Send(CmdCode.HERO_TRIAINING_RESET, new S2CTriainingReset { heroMiniId = hero.@base.miniId });
            });
            On<C2SEnterExchangeSoul>(CmdCode.ENTER_EXCHANGE_SOUL, (a, m) =>
            {
                if (a.SoulOffer.Count == 0)
                {
                    FillOffer(a.RecruitOffer, "hero_recruit", 3);
                    FillOffer(a.SoulOffer, "hero_recruit_soul", 6);
                }
                S2CEnterExchangeSoul reply = new S2CEnterExchangeSoul { money = 0, overTime = 0 };
                reply.recruitIds.AddRange(a.RecruitOffer);
                reply.recruitSoulIds.AddRange(a.SoulOffer);
                a.Send(CmdCode.ENTER_EXCHANGE_SOUL, reply);
            });
            On<C2SRefreshSoul>(CmdCode.REFRESH_SOUL, (a, m) =>
            {
                FillOffer(a.RecruitOffer, "hero_recruit", 3);
                S2CRefreshSoul reply = new S2CRefreshSoul();
                reply.recruitIds.AddRange(a.RecruitOffer);
                a.Send(CmdCode.REFRESH_SOUL, reply);
            });
            On<C2SExchangeSoul>(CmdCode.EXCHANGE_HERO, (a, m) =>
            {
                int index = a.SoulOffer.IndexOf(m.recruitSoulId);
                List<Row> souls = mTables.Rows("hero_recruit_soul");
                Row row = mTables.Find("hero_recruit_soul", "id", m.recruitSoulId);
                string error = index < 0 || row == null ? "没有这个兑换" : !Pay(a, row.Int("money1"), row.Int("money2"), row.Int("money3")) ? "金钱不足" : null;
                if (a.Refused(CmdCode.EXCHANGE_HERO, error))
                    return;
                AddItems(a, row.Int("itemid"), row.Int("amount"));
                GuildChanged(a);
                a.SoulOffer[index] = souls[mRandom.Next(souls.Count)].Int("id");
                a.Send(CmdCode.EXCHANGE_HERO, new S2CExchangeSoul { recruitSoulId = m.recruitSoulId, newRecruitSoulId = a.SoulOffer[index] });
                a.Ok(CmdCode.EXCHANGE_HERO);
            });
            On<C2SEnterRandomRecruit>(CmdCode.ENTER_RANDOM_RECRUIT, (a, m) =>
            {
                a.Send(CmdCode.ENTER_RANDOM_RECRUIT, new S2CEnterRandomRecruit { freeCount = a.FreeRecruit, freeTime = 0 });
            });
            // What the search screen shows (HeroSearchData): a single search is free while free searches are left, any other
            // costs its gold (GetMoneyCost of the place and type); one hero found, ten for ten searches.
            On<C2SRandomRecruit>(CmdCode.RANDOM_RECRUIT, (a, m) =>
            {
                List<Row> rows = mTables.Rows("hero_recruit").Where(r => mTables.FindAll("hero", "heroid", r.Int("heroid")).Any(h => h.Int("grade") == r.Int("grade"))).ToList();
                HeroSearchData.heroSearch_type type = (HeroSearchData.heroSearch_type)m.type;
                HeroSearchData search = new HeroSearchData();
                search.updateData(a.FreeRecruit, 0);
                bool free = type == HeroSearchData.heroSearch_type.Search_once && search.isFree();
                string error = rows.Count == 0 ? "没有可招募的英雄" : !free && !PayGold(a, search.GetMoneyCost(m.pos, type)) ? "黄金不足！" : null;
                if (a.Refused(CmdCode.RANDOM_RECRUIT, error))
                    return;
                if (free)
                    a.FreeRecruit--;
                S2CRandomRecruit reply = new S2CRandomRecruit { freeCount = a.FreeRecruit, freeTime = 0 };
                for (int i = type == HeroSearchData.heroSearch_type.Search_ten ? 10 : 1; i > 0; i--)
                {
                    Row row = rows[mRandom.Next(rows.Count)];
                    Hero hero = NewHero(a, row.Int("heroid"), row.Int("grade"));
                    HeroAdded(a, hero);
                    reply.goodsInfoList.Add(new GoodsInfo { heroId = hero.@base.tableId, heroGrade = hero.@base.grade });
                }
                a.Send(CmdCode.RANDOM_RECRUIT, reply);
            });
            // Learning or upgrading pays the moneys of the skill's new level (its skill.txt row), as the local server does.
            OnHero<C2SHeroSkillLearn>(CmdCode.HERO_SKILL_LEARN, m => m.heroMiniId, (a, hero, m) =>
            {
                HeroSkill skill = hero.skills.Find(s => s.modelId == m.skillId);
                int level = skill == null ? 1 : skill.level + 1;
                Row row = SkillRow(m.skillId, level);
                string error = row == null ? "已达到最高等级" : hero.remainTalent < 1 ? "技能点不足"
                    : !PayGold(a, row.Int("money1"), row.Int("money2"), row.Int("money3")) ? "金钱不足" : null;
                if (a.Refused(CmdCode.HERO_SKILL_LEARN, error))
                    return;
                if (skill == null)
                {
                    skill = new HeroSkill { heroMiniId = hero.@base.miniId, modelId = m.skillId, level = 0, level2 = 0 };
                    hero.skills.Add(skill);
                }
                skill.level++;
                hero.remainTalent--;
                a.Send(CmdCode.HERO_SKILL_S2C_UPDATE, new S2CHeroSkillUpdate { skill = skill });
                HeroChanged(a, hero);
                GuildChanged(a);
                a.Ok(CmdCode.HERO_SKILL_LEARN);
            });
            OnHero<C2SHeroSkillReset>(CmdCode.HERO_SKILL_RESET, m => m.heroMiniId, (a, hero, m) =>
            {
                SetBornSkills(hero);
                HeroChanged(a, hero);    // first: the reset's reply redraws the skills with the hero's points
                S2CHeroSkillReset reply = new S2CHeroSkillReset();
                reply.skills.AddRange(hero.skills);
                a.Send(CmdCode.HERO_SKILL_RESET, reply);
            });
            OnHero<C2SSetHeroSkillPos>(CmdCode.HERO_SKILL_SET_POS, m => m.heroMiniId, (a, hero, m) =>
            {
                int position = m.pos - (int)e_type_skill_usePos.pos_skill1;
                int[] slots = { hero.skillid1, hero.skillid2, hero.skillid3 };
                if (position < 0 || position >= slots.Length)
                {
                    a.Fail(CmdCode.HERO_SKILL_SET_POS, "系统错误");
                    return;
                }
                int from = Array.IndexOf(slots, m.skillId);
                int old = slots[position];
                slots[position] = m.skillId;
                if (from >= 0)
                    slots[from] = old;
                hero.skillid1 = slots[0];
                hero.skillid2 = slots[1];
                hero.skillid3 = slots[2];
                HeroChanged(a, hero);
                a.Ok(CmdCode.HERO_SKILL_SET_POS);
            });
            // Building (a free place) or upgrading (a built one) takes a building point; a building needs an open place, the
            // guild level and unlock item of its guild_skill row, and each level a row of skill.txt.
            On<C2SGuildSkillLearn>(CmdCode.GUILD_SKILL_LEARN, (a, m) =>
            {
                GuildSkill skill = a.Skills.Find(s => s.position == m.position);
                Row building = mTables.Rows("guild_skill").Find(r => r.Int("skillid") == m.modelId);
                Row slots = mTables.Find("guild_exp", "guillevel", a.Guild.level);
                int modelId = skill == null ? m.modelId : skill.modelId, level = skill == null ? (building == null ? 0 : building.Int("skilllevel")) : skill.level + 1;
                string error = skill == null && (building == null || building.Int("guildlv") > a.Guild.level) ? "门派等级不足"
                    : skill == null && (m.position < 1 || slots == null || m.position > slots.Int("skillmount")) ? "建造位置未开放"
                    : skill == null && building.Int("type") == 1 && Count(a, building.Int("unlock_item")) < 1 ? "缺少解锁物品"
                    : SkillRow(modelId, level) == null ? "已达到最高等级"
                    : a.Guild.talent < 1 ? "建筑点数不足" : null;
                if (a.Refused(CmdCode.GUILD_SKILL_LEARN, error))
                    return;
                if (skill == null)
                    a.Skills.Add(skill = new GuildSkill { position = m.position, modelId = modelId });
                skill.level = level;
                a.Guild.talent--;
                a.Send(CmdCode.GUILD_SKILL_S2C_UPDATE, new S2CGuildSkillUpdate { skill = skill });
                GuildChanged(a);
                a.Ok(CmdCode.GUILD_SKILL_LEARN);
            });
            On<C2SGuildSkillDelete>(CmdCode.GUILD_SKILL_DELETE, (a, m) =>
            {
                if (a.Skills.RemoveAll(s => s.position == m.position) == 0)
                {
                    a.Fail(CmdCode.GUILD_SKILL_DELETE, "没有这个建筑");
                    return;
                }
                a.Send(CmdCode.GUILD_SKILL_DELETE, new S2CGuildSkillDelete { position = m.position });
            });
        }

        /// <summary>
        /// A handler for a request about one of the player's heroes; an unknown hero is an error.
        /// </summary>
        void OnHero<T>(CmdCode iCmd, Func<T, int> iHeroId, Action<Account, Hero, T> iHandler)
        {
            On<T>(iCmd, (a, m) =>
            {
                Hero hero = a.Hero(iHeroId(m));
                if (hero == null)
                {
                    a.Fail(iCmd, "找不到该英雄");
                    return;
                }
                iHandler(a, hero, m);
            });
        }

        /// <summary>
        /// A new hero pushed with its born items (HERO_ADD), and the guild whose fight places it may take.
        /// </summary>
        void HeroAdded(Account iAccount, Hero iHero)
        {
            iAccount.Send(CmdCode.HERO_ADD, new S2CNewHeroGet { hero = iHero, info = string.Empty });
            ItemsAdded(iAccount, iAccount.Items.Where(i => i.heroMiniId == iHero.@base.miniId).ToList());
            GuildChanged(iAccount);
        }

        /// <summary>
        /// A god of hero_godhood for the hero, at its first level and with no elite.
        /// </summary>
        void NewGod(Hero iHero)
        {
            List<Row> firsts = mTables.Rows("hero_godhood").Where(r => r.Int("level") == 1).ToList();
            Row god = firsts.Count == 0 ? null : firsts[mRandom.Next(firsts.Count)];
            iHero.godId = god == null ? 0 : god.Int("godid");
            iHero.godLevel = god == null ? 0 : 1;
            iHero.godElite = 0;
        }

        Row GodRow(Hero iHero, int iLevel)
        {
            return mTables.FindAll("hero_godhood", "godid", iHero.godId).Find(r => r.Int("level") == iLevel);
        }

        /// <summary>
        /// A skill's row of skill.txt at a level, or null past its last.
        /// </summary>
        Row SkillRow(int iSkillId, int iLevel)
        {
            return mTables.FindAll("skill", "skillid", iSkillId).Find(r => r.Int("level") == iLevel);
        }

        /// <summary>
        /// Pays a training cost of the Setting table (KEY_MONEY1 as gold, or KEY_MONEY3 when that is 0), as SettingManager reads it.
        /// </summary>
        bool PayTraining(Account iAccount, string iKey)
        {
            int money1 = Setting(iKey + "_MONEY1");
            return money1 > 0 ? PayGold(iAccount, money1) : Pay(iAccount, 3, Setting(iKey + "_MONEY3"));
        }

        /// <summary>
        /// Fills an offer with random ids of a table.
        /// </summary>
        void FillOffer(List<int> iOffer, string iTable, int iCount)
        {
            List<Row> rows = mTables.Rows(iTable);
            iOffer.Clear();
            for (int i = 0; i < iCount && rows.Count > 0; i++)
                iOffer.Add(rows[mRandom.Next(rows.Count)].Int("id"));
        }
    }
}
