/*
 * Keeps the player's own account data in one place: scalar stats, scene state bits, heroes, items
 * keyed by index id and skills keyed by building position. Server updates come through
 * UpdateAttributeByJava, which treats -1 (or an empty name) as "no change". Heroes are held in a
 * list searched by RoleID, and the three fight-hero ids pick battle heroes and the captain out of
 * it. Item queries all go through one filter helper that builds a new list on each call. Skill
 * bonuses are summed over every skill that has table data.
 */
using System.Collections.Generic;
using Proto_JavaNet;

/// <summary>
/// 门派（玩家）：英雄、物品、金钱、门派技能
/// </summary>
public class GameGuild
{
    //场景中的状态位
    public const int STATE_PK = 1 << 0;
    /// <summary>
    /// The scene state flags are separate bits, so a player can be in PK, stall and team at once;
    /// state 0 means none of them.
    /// </summary>
    public const int STATE_SHOP = 1 << 1;
    public const int STATE_TEAM = 1 << 2;

    private long globalID;
    private string name = string.Empty;
    private int level;
    private int curExp;
    private int maxExp;
    private int curManual;
    private int maxManual;
    private int money1;
    private int money2;
    private int money3;
    private int elite;
    private int buildingPoint;
    private int vipLevel;
    private int fightHeroID1;
    private int fightHeroID2;
    private int fightHeroID3;
    private bool isOnline;

    public int state;//场景中的状态
    public string shop_name = string.Empty;//摊位名
    public e_type_Stall stall_type;//摊位类型

    public Friend Class_Friend;//好友数据

    private List<GameHero> heroList = new List<GameHero>();
    private Dictionary<long, ActorItem> itemList = new Dictionary<long, ActorItem>();
    /// <summary>
    /// The key is the skill's BuildPos, so a second skill at the same position replaces the first.
    /// </summary>
    private Dictionary<int, GuildSkill> skillList = new Dictionary<int, GuildSkill>();//建造位置=门派技能

    public GameGuild()
    {
    }

    #region 属性

    public long GlobalID { get { return globalID; } set { globalID = value; } }
    public string Name { get { return name; } set { name = value; } }
    public int Level { get { return level; } set { level = value; } }
    public int CurExp { get { return curExp; } set { curExp = value; } }
    public int MaxExp { get { return maxExp; } set { maxExp = value; } }
    public int CurManual { get { return curManual; } set { curManual = value; } }
    public int MaxManual { get { return maxManual; } set { maxManual = value; } }
    public int Money1 { get { return money1; } set { money1 = value; } }
    public int Money2 { get { return money2; } set { money2 = value; } }
    public int Money3 { get { return money3; } set { money3 = value; } }
    public int Elite { get { return elite; } set { elite = value; } }
    public int BuildingPoint { get { return buildingPoint; } set { buildingPoint = value; } }
    public int VIPLevel { get { return vipLevel; } set { vipLevel = value; } }
    public int FightHeroID1 { get { return fightHeroID1; } set { fightHeroID1 = value; } }
    public int FightHeroID2 { get { return fightHeroID2; } set { fightHeroID2 = value; } }
    public int FightHeroID3 { get { return fightHeroID3; } set { fightHeroID3 = value; } }
    public bool IsOnline { get { return isOnline; } set { isOnline = value; } }

    //金币+银币
    public int Money1_2
    {
        // Only the first two currencies count toward price checks; Money3 is never included.
        get { return money1 + money2; }
    }

    public bool IsEnoughMoney(int money)
    {
        return Money1_2 >= money;
    }

    //英雄等级上限不能超过门派等级
    public int GetHeroLevelMax()
    {
        return level;
    }

    /// <summary>
    /// IsIdle checks the whole state value while the other three test single bits, so any flag set
    /// means not idle.
    /// </summary>
    public bool IsIdle { get { return state == 0; } }
    public bool IsPK { get { return Utility.IsBit(state, STATE_PK); } }
    public bool IsShop { get { return Utility.IsBit(state, STATE_SHOP); } }
    public bool IsTeam { get { return Utility.IsBit(state, STATE_TEAM); } }

    public void UpdateAttributeByJava(Guild data)
    {
        // The id is always copied, while every other field is overwritten only when the message
        // carries a value other than -1 (or a non-empty name). A partial update therefore leaves
        // the omitted fields as they were.
        globalID = data.id;
        if (!string.IsNullOrEmpty(data.name))
            name = data.name;
        if (data.level != -1)
            level = data.level;
        if (data.curtExp != -1)
            curExp = data.curtExp;
        if (data.maxExp != -1)
            maxExp = data.maxExp;
        if (data.curManual != -1)
            curManual = data.curManual;
        if (data.maxManual != -1)
            maxManual = data.maxManual;
        if (data.money1 != -1)
            money1 = data.money1;
        if (data.money2 != -1)
            money2 = data.money2;
        if (data.money3 != -1)
            money3 = data.money3;
        // The message's talent value is stored as the building point.
        if (data.talent != -1)
            buildingPoint = data.talent;
        if (data.elite != -1)
            elite = data.elite;
        if (data.fightHero1MiniId != -1)
            fightHeroID1 = data.fightHero1MiniId;
        if (data.fightHero2MiniId != -1)
            fightHeroID2 = data.fightHero2MiniId;
        if (data.fightHero3MiniId != -1)
            fightHeroID3 = data.fightHero3MiniId;
        if (data.vipLevel != -1)
            vipLevel = data.vipLevel;
    }

    #endregion

    #region 英雄

    public void AddHero(GameHero hero)
    {
        if (hero == null)
        {
            return;
        }
        // Heroes are unique by RoleID: an older entry is removed and the new one is appended at
        // the end, so replacing a hero changes its place in the list.
        GameHero old = GetHeroByRoleId(hero.RoleID);
        if (old != null)
        {
            heroList.Remove(old);
        }
        // The back-link to this guild is set before the hero is added, so every hero in the list
        // points to its owner.
        hero.Guild = this;
        heroList.Add(hero);
    }

    //场景中其他玩家只知道他的出战英雄
    public void AddSceneHero(GameHero hero)
    {
        // The hero also becomes fight slot 1, which makes it CaptainHero and the first entry of
        // GetBattleHeroArray.
        AddHero(hero);
        fightHeroID1 = hero.RoleID;
    }

    public GameHero GetHeroByRoleId(int roleID)
    {
        // Linear search; the first hero whose RoleID matches is returned, or null when none does.
        for (int i = 0; i < heroList.Count; i++)
        {
            if (heroList[i].RoleID == roleID)
            {
                return heroList[i];
            }
        }
        return null;
    }

    public List<GameHero> GetAllHeroList()
    {
        // The live list is returned, so callers who change it change the guild's heroes.
        return heroList;
    }

    //出战英雄，按出战位置
    public GameHero[] GetBattleHeroArray()
    {
        // The array always has three entries in fight-slot order, and any slot whose id matches no
        // hero is left null.
        GameHero[] heros = new GameHero[3];
        heros[0] = GetHeroByRoleId(fightHeroID1);
        heros[1] = GetHeroByRoleId(fightHeroID2);
        heros[2] = GetHeroByRoleId(fightHeroID3);
        return heros;
    }

    //队长（出战位置1）
    public GameHero CaptainHero
    {
        get { return GetHeroByRoleId(fightHeroID1); }
    }

    #endregion

    #region 物品

    public Dictionary<long, ActorItem> ItemList
    {
        get { return itemList; }
    }

    public void AddItem(ActorItem item)
    {
        if (item == null)
        {
            return;
        }
        // Items are keyed by IndexID, so adding an item with an existing index replaces it instead
        // of adding a second copy.
        itemList[item.IndexID] = item;
    }

    public void DeleteItem(long indexID)
    {
        itemList.Remove(indexID);
    }

    public ActorItem GetItem(long indexID)
    {
        ActorItem item = null;
        // TryGetValue leaves the out value null when the index is missing, so a missing item gives
        // null.
        itemList.TryGetValue(indexID, out item);
        return item;
    }

    //某种物品的总数量
    public int GetItemCount(int itemID)
    {
        // Stacks that share an ItemID are summed; two stacks of 3 and 5 give 8.
        int count = 0;
        foreach (ActorItem item in itemList.Values)
        {
            if (item.ItemID == itemID)
            {
                count += item.Count;
            }
        }
        return count;
    }

    public List<ActorItem> GetItemListByItemID(int itemID)
    {
        return GetItemList(item => item.ItemID == itemID);
    }

    //英雄身上的装备
    public List<ActorItem> GetItemListByRoleId(int roleID)
    {
        return GetItemList(item => item.RoleID == roleID);
    }

    //sort_new为新获得的物品
    public List<ActorItem> GetItemListBySortType(e_type_item_sort sortType)
    {
        return GetItemList(item => IsSortType(item, sortType));
    }

    //可寄售的物品：在背包中，未绑定，未锁定
    public List<ActorItem> GetAvaliSellItemListBySortType(e_type_item_sort sortType)
    {
        return GetItemList(item => IsSortType(item, sortType) && IsCanTrade(item));
    }

    //可提供给求购单的物品
    public List<ActorItem> GetAvaliOrderItemListBySortType(e_type_item_sort sortType)
    {
        // Items offered to a buy order pass the same tests as items put up for sale.
        return GetAvaliSellItemListBySortType(sortType);
    }

    private List<ActorItem> GetItemList(System.Predicate<ActorItem> match)
    {
        // A new list is built on each call, so callers may change it freely; its order follows the
        // dictionary's enumeration.
        List<ActorItem> list = new List<ActorItem>();
        foreach (ActorItem item in itemList.Values)
        {
            if (match(item))
            {
                list.Add(item);
            }
        }
        return list;
    }

    private bool IsSortType(ActorItem item, e_type_item_sort sortType)
    {
        // sort_new does not match on the item's SortType at all; it selects items whose isNew flag
        // is set, whatever their sort type.
        if (sortType == e_type_item_sort.sort_new)
        {
            return item.isNew;
        }
        return item.SortType == sortType;
    }

    private bool IsCanTrade(ActorItem item)
    {
        // Tradable means in the pack and not bound, not GM-locked and not exchange-locked;
        // equipped items fail the first test.
        return item.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_PACK && !item.isBinded && !item.IsLockByGm && !item.IsExchangeLock;
    }

    #endregion

    #region 门派技能

    public void AddSkill(GuildSkill skill)
    {
        if (skill == null)
        {
            return;
        }
        // Keyed by build position, so adding a skill at an occupied position replaces the old one.
        skillList[skill.BuildPos] = skill;
    }

    public GuildSkill GetSkillByPos(int buildPos)
    {
        GuildSkill skill = null;
        skillList.TryGetValue(buildPos, out skill);
        return skill;
    }

    public void DeleteSkillByPos(int buildPos)
    {
        skillList.Remove(buildPos);
    }

    public Dictionary<int, GuildSkill> GetSkillList()
    {
        return skillList;
    }

    //门派技能对英雄属性的加成
    public int GetSkillPowerValue(int power)
    {
        // A power of zero or less gives no bonus and skips the loop.
        if (power <= 0)
        {
            return 0;
        }
        int value = 0;
        foreach (GuildSkill skill in skillList.Values)
        {
            // Skills without table data add nothing, so a skill whose table row is missing is
            // skipped.
            if (skill.TableSkill != null)
            {
                value += skill.GetPowerValue(power);
            }
        }
        return value;
    }

    #endregion
}
