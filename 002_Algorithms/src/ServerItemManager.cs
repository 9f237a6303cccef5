/*
 * Handles item requests for the player's guild inventory held in GameWorld.MyGuild, acting as a
 * local server: it creates items from CSVItem rows, spreads quantities over stacks or removes
 * them, and processes sell, equip, auto-equip, compose and clear-new-flag commands, answering each
 * through LocalServer success or error calls. Index IDs come from a running counter, and
 * UpdateCreateID must see every loaded index before CreateItem runs so new items never reuse one.
 * Composing needs CurComposeRequest to be set before ProcessItemCompose is called, because the
 * manager keeps that request as state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Proto_JavaNet;

public class ServerItemManager : Singleton<ServerItemManager>
{
    /// <summary>
    /// Kept between calls; ProcessItemCompose takes the needed items, costs and result from it and
    /// replies with a system error when it or its ComposeItem is null.
    /// </summary>
    private ComposeData m_curComposeRequestData;
    /// <summary>
    /// Next index ID that CreateItem hands out; it starts at 1 and only grows, through the
    /// post-increment in CreateItem or through UpdateCreateID.
    /// </summary>
    private int item_create_id = 1;

    public ServerItemManager()
    {
    }

    public void UpdateCreateID(long itemIndexId)
    {
        int item_id = (int)itemIndexId;
        // Raises the counter only when the seen ID reaches or passes it: with the counter at 5, ID
        // 7 sets it to 8, while ID 3 leaves it at 5.
        if (item_id >= item_create_id)
        {
            item_create_id = item_id + 1;
        }
    }

    /// <summary>
    /// Logs and returns null for an itemID with no CSV row; otherwise returns a new item with a
    /// fresh index, the row's degree, the new flag set and two rolled strengthening values.
    /// </summary>
    public ActorItem CreateItem(int itemID, int num)
    {
        CSVItem csvItem = CSVItem.GetItem(itemID);
        if (csvItem == null)
        {
            UnityEngine.Debug.LogError("CreateItem() ERROR, csvItem is null, itemID = " + itemID);
            return null;
        }
        ActorItem item = ActorItem.CreateRewardItem(csvItem.id, num);
        // Post-increment, so the item takes the current counter value and the next item gets the
        // one after it.
        item.IndexID = item_create_id++;
        item.Degree = (e_type_itemDegree)csvItem.degree;
        item.isNew = true;	//new
        // Each of these two values is rolled on its own from the degree's range, so they can
        // differ.
        item.IntensAttrBaseRandomValue = this.getDrgeeRandomValue(csvItem.degree);
        item.IntensUpRandomValue = this.getDrgeeRandomValue(csvItem.degree);
        return item;
    }

    /// <summary>
    /// Takes up to num units of the item ID from its stacks in list order and deletes each stack
    /// that reaches zero; stacks 3 and 5 with num 4 leave one stack of 4. It returns false only
    /// when there is no guild, and true even if the guild held fewer than num units.
    /// </summary>
    public bool DoDeleteGuildItem(int itemID,int num)
    {
        GameGuild guild = GameWorld.MyGuild;
        if (guild == null)
        {
            UnityEngine.Debug.LogError("DoDeleteGuildItem() ERROR, myGuild is null!!");
            return false;
        }		
        int remain_num = num;
        List<ActorItem> item_list = guild.GetItemListByItemID(itemID);
        for (int i = 0; i < item_list.Count; i++)
        {
            ActorItem item = item_list[i];
            if (item == null)
            {
                continue;
            }
            // By default the whole stack goes; it is capped to what is still owed when the stack
            // holds more.
            int subNum = item.Count;
            if (item.Count > remain_num)
            {
                subNum = remain_num;
            }
            item.Count -= subNum;
            if (item.Count <= 0)
            {
                guild.DeleteItem(item.IndexID);
            }
            remain_num -= subNum;
            if (remain_num <= 0)
            {
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// First tops up existing stacks to StackNumMax, then creates new items of at most
    /// csvItem.stacknum each. With stacknum 10, one stack at 8 and num 15: the stack becomes 10 and
    /// new items of 10 and 3 are made. Only the new items are returned, so the list is empty when
    /// everything fit; null means no guild or no CSV row.
    /// </summary>
    public List<ActorItem> DoAddItemToGuild(int itemID, int num)
    {
        GameGuild guild = GameWorld.MyGuild;
        if (guild == null)
        {
            UnityEngine.Debug.LogError("DoAddItemToGuild() ERROR, myGuild is null!!");
            return null;
        }
        CSVItem csvItem = CSVItem.GetItem(itemID);
        if (csvItem == null)
        {
            UnityEngine.Debug.LogError("DoAddItemToGuild() ERROR, csvItem is null, itemID = " + itemID);
            return null;
        }
        int remain_num = num;
        List<ActorItem> itemList = guild.GetItemListByItemID(itemID);
        //先尝试增加一个叠加上限不能超过最大堆叠数
        for (int i = 0; i < itemList.Count; i++)
        {
            ActorItem item = itemList[i];
            if (item == null)
            {
                continue;
            }
            // Free room in this stack; full stacks, or stacks over their limit, are skipped.
            int subNum = item.StackNumMax - item.Count;
            if (subNum <= 0)
            {
                continue;
            }
            if (subNum > remain_num)
            {
                subNum = remain_num;
            }
            item.Count += subNum;
            remain_num -= subNum;
            if (remain_num <= 0)
            {
                break;
            }
        }
        //再添加剩余数量
        List<ActorItem> ret_item_list = new List<ActorItem>();
        while (remain_num > 0)
        {
            int put_num = csvItem.stacknum;
            // A stacknum of zero or less is treated as 1, which keeps the loop below always making
            // progress.
            if (put_num <= 0)
            {
                put_num = 1;
            }
            if (put_num > remain_num)
            {
                put_num = remain_num;
            }
            remain_num -= put_num;
            // The CSV row was checked above, so CreateItem finds it and does not return null here.
            ActorItem item = this.CreateItem(itemID, put_num);
            guild.AddItem(item);
            ret_item_list.Add(item);
        }
        return ret_item_list;
    }

    //卖物品
    public void ProcessItemSell(int cmdCode, C2SItemSell data)
    {
        GameGuild myGuild = GameWorld.MyGuild;
        for (int i = 0; i < data.deleteIds.Count; i++)
        {
            long item_id = data.deleteIds[i];
            // Unknown IDs are skipped without error, and the reply is success no matter how many
            // were found.
            ActorItem item = myGuild.GetItem(item_id);
            if (item == null)
            {
                continue;
            }
            int price = item.GetPrice();
            // Each sold item's GetPrice is credited to money3 before the item is removed.
            Singleton<ServerGuildManager>.Instance.AddValue(ServerGuildManager.Attribute_type.money3, price);
            myGuild.DeleteItem(item.IndexID);
        }
        LocalServer.SendCommontSuccess(cmdCode);
    }
    //装备
    public void ProcessItemEquip(int cmdCode, C2SItemEquip data)
    {
        int heroMiniId = data.heroMiniId;
        long itemIndex = data.itemId;
        GameGuild myGuild = GameWorld.MyGuild;
        ActorItem item = myGuild.GetItem(itemIndex);
        if (item == null)
        {
            LocalServer.SendCommontError(cmdCode, "找不到该物品");
            return;
        }
        //清掉英雄原先同类型的装备
        List<ActorItem> roleEquipList = myGuild.GetItemListByRoleId(heroMiniId);
        if (roleEquipList != null)
        {
            for (int i = 0; i < roleEquipList.Count; i++)
            {
                ActorItem equip = roleEquipList[i];
                if (equip == null)
                {
                    continue;
                }
                if (equip.SortType == item.SortType)
                {
                    equip.RoleID = 0;
                }
            }
        }
        item.RoleID = heroMiniId;
        LocalServer.SendCommontSuccess(cmdCode);
    }
    //一键装备
    public void ProcessItemEquipAuto(int cmdCode, C2SItemEquipAuto data)
    {
        int heroMiniId = data.heroMiniId;
        if (GameWorld.MyGuild.GetHeroByRoleId(heroMiniId) == null)
        {
            LocalServer.SendCommontError(cmdCode, "找不到该英雄");
            return;
        }
        List<ActorItem> roleEquipList = GameWorld.MyGuild.GetItemListByRoleId(heroMiniId);
        Dictionary<int, ActorItem> autoEquipDic = new Dictionary<int, ActorItem>();
        //这个人原先装备的
        for (int i = 0; i < roleEquipList.Count; i++)
        {
            ActorItem item = roleEquipList[i];
            if (item == null)
            {
                continue;
            }
            // Only the first worn item of each sort is kept as a candidate; other worn items of
            // that sort end up unequipped.
            if(!autoEquipDic.ContainsKey((int)item.SortType))
            {
                autoEquipDic.Add((int)item.SortType, item);
            }
        }
        //这个人没有装备的装备
        Dictionary<long, ActorItem> myItemDic = GameWorld.MyGuild.ItemList;
        foreach (ActorItem item in myItemDic.Values)
        {
            if (item == null)
            {
                continue;
            }
            if (item.GetItemSite() != e_type_item_pos.ITEM_POS_TYPE_PACK)//不是背包就算了
            {
                continue;
            }
            switch(item.SortType)
            {
                case e_type_item_sort.sort_weapon:
                case e_type_item_sort.sort_helmet:
                case e_type_item_sort.sort_clothes:
                case e_type_item_sort.sort_trousers:
                case e_type_item_sort.sort_shoes:
                case e_type_item_sort.sort_ornament:
                    ActorItem tmpitem = null;
                    autoEquipDic.TryGetValue((int)item.SortType,out tmpitem);
                    if (tmpitem == null)
                    {
                        autoEquipDic.Add((int)item.SortType, item);
                    }
                    else if (item.GetFightValue() > tmpitem.GetFightValue())
                    {
                        autoEquipDic.Remove((int)item.SortType);
                        autoEquipDic.Add((int)item.SortType, item);
                    }
                    break;
            }
        }
        //将所有人的装备换下来
        for (int i = 0; i < roleEquipList.Count; i++)
        {
            ActorItem equipItem = roleEquipList[i];
            if (equipItem == null)
            {
                continue;
            }
            equipItem.RoleID = 0;
        }
        //一键替换
        foreach (ActorItem item in autoEquipDic.Values)
        {
            if (item == null)
            {
                continue;
            }
            item.RoleID = (heroMiniId);
        }
        LocalServer.SendCommontSuccess(cmdCode);
    }

    public ComposeData CurComposeRequest
    {
        get
        {
            return this.m_curComposeRequestData;
        }
        set
        {
            this.m_curComposeRequestData = value;
        }
    }

    /// <summary>
    /// 请求合成
    /// </summary>
    /// <param name="data"></param>
    public void ProcessItemCompose(int cmdCode, C2SItemCompositen data)
    {
        int shopId = data.shopId;
        int defineItemId = data.defineItemId;
        int defineType = data.defineType;
        List<long> itemList = data.equipIds;

        GameGuild myGuild = GameWorld.MyGuild;
        if (this.m_curComposeRequestData == null || m_curComposeRequestData.ComposeItem == null)
        {
            LocalServer.SendCommontError(cmdCode, "系统错误");
            return;
        }
        List<ActorItem> needItemList = m_curComposeRequestData.NeedItemList;
        //判断物品是否足够
        for (int i = 0; i < needItemList.Count; i++)
        {
            ActorItem needItem = needItemList[i];
            if (needItem == null)
            {
                continue;
            }
            if (myGuild.GetItemCount(needItem.ItemID)< needItem.Count)
            {
                LocalServer.SendCommontError(cmdCode, "合成素材不足");
                return;
            }
        }
        //金币胜利值精英值
        if (myGuild.Money1 < m_curComposeRequestData.NeedMoney1 || myGuild.Money2 < m_curComposeRequestData.NeedMoney2
            || myGuild.Money3 < m_curComposeRequestData.NeedMoney3 || myGuild.Elite < m_curComposeRequestData.NeedElite)
        {
            LocalServer.SendCommontError(cmdCode, "金钱不足");
            return;
        }
        // Costs are subtracted by passing negated amounts to AddValue.
        Singleton<ServerGuildManager>.Instance.AddValue(ServerGuildManager.Attribute_type.money1, -m_curComposeRequestData.NeedMoney1);
        Singleton<ServerGuildManager>.Instance.AddValue(ServerGuildManager.Attribute_type.money2, -m_curComposeRequestData.NeedMoney2);
        Singleton<ServerGuildManager>.Instance.AddValue(ServerGuildManager.Attribute_type.money3, -m_curComposeRequestData.NeedMoney3);
        Singleton<ServerGuildManager>.Instance.AddValue(ServerGuildManager.Attribute_type.elite, -m_curComposeRequestData.NeedElite);
        //涉及的物品处理
        for (int i = 0; i < needItemList.Count; i++)
        {
            ActorItem needItem = needItemList[i];
            if (needItem == null)
            {
                continue;
            }
            // When the request names a specific item for material slot i, that exact item is
            // deleted whole; otherwise needItem.Count units are taken from the stacks of that
            // ItemID.
            ActorItem specifyItem = m_curComposeRequestData.GetItemByComposeIndex(i);
            if (specifyItem != null)
            {
                myGuild.DeleteItem(specifyItem.IndexID);
            }
            else
            {
                this.DoDeleteGuildItem(needItem.ItemID, needItem.Count);
            }
        }
        //添加物品
        myGuild.AddItem(this.CreateItem(m_curComposeRequestData.ComposeItem.ItemID, m_curComposeRequestData.ComposeItem.Count));
        LocalServer.SendCommontSuccess(cmdCode);
    }

    public void ProcessItemCleanNewFlag(int cmdCode, C2SCleanItemNewTag data)
    {
        List<long> itemIds = data.itemIds;
        // With no guild it returns without sending any reply.
        if (GameWorld.MyGuild == null)
        {
            return;
        }
        for (int i = 0; i < itemIds.Count; i++)
        {
            long itemId = itemIds[i];
            ActorItem item = GameWorld.MyGuild.GetItem(itemId);
            if (item == null)
            {
                continue;
            }
            item.isNew = false;
        }
        LocalServer.SendCommontSuccess(cmdCode);
    }

    //获取英雄出生物品
    public List<CSVBorn_item> GetHeroBornItemList(int heroID)
    {
        // Scans every row and keeps those for this hero; the list is empty when none match.
        List<CSVBorn_item> csvItemList = new List<CSVBorn_item>();
        foreach (CSVBorn_item data in CSVBorn_item.CSVDataBase_Born_items.Values)
        {
            if (data.heroid != heroID)
            {
                continue;
            }
            csvItemList.Add(data);
        }
        return csvItemList;
    }

    /// <summary>
    /// 根据品阶随机产生下一次强化可提升的随机值
    /// 以万为单位
    /// </summary>
    /// <param name="degree"></param>
    /// <returns></returns>
    private int getDrgeeRandomValue(int degree)
    {
        int resValue = 0;

        int minValue = 0;
        int maxValue = 0;
        switch ((e_type_itemDegree)degree)
        {
            case e_type_itemDegree.Degree_1:
                minValue = 60;
                maxValue = 69;
            break;
            case e_type_itemDegree.Degree_2:
                minValue = 70;
                maxValue = 79;
            break;
            case e_type_itemDegree.Degree_3:
                minValue = 80;
                maxValue = 89;
            break;
            case e_type_itemDegree.Degree_4:
                minValue = 90;
                maxValue = 99;
            break;
            case e_type_itemDegree.Degree_5:
                minValue = 100;
                maxValue = 100;
            break;
            default:
                
            break;
        }
        // Random.Range with ints excludes its upper bound, hence the +1: Degree_2 gives 70 to 79
        // inclusive. Degree_5 always gives 100, and any other degree gives 0, because min and max
        // both stay 0.
        if (minValue != maxValue)
        {
            resValue = UnityEngine.Random.Range(minValue, maxValue + 1);
        }
        else
        {
            resValue = maxValue;
        }
        return resValue;
    }
}
