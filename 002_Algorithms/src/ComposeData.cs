/*
 * Builds compose (crafting) recipes from the composite shop and need tables and turns a chosen
 * recipe into a compose request. GetGuildComposeItemList walks the shop table for one shop id and
 * calls CreateComposeData for each row, which gathers material items and currency and elite costs
 * from the need table. A caller can then check costs with isCanCompose, fill default material
 * picks with initDefautSelection, change picks with SetItemByComposeIndex, and finally call
 * GetSendProto, which sends the picked items' instance ids. The selection dictionary, keyed by
 * need-list index, is the state shared by the selection methods and GetSendProto.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto_JavaNet;

/// <summary>
/// Instances come only from CreateComposeData, because the constructor is private. Each one holds
/// one craftable item from one shop row plus the current material selection.
/// </summary>
public class ComposeData
{
    /// <summary>
    /// Shop id whose rows GetGuildComposeItemList turns into recipes; rows from any other shop are
    /// ignored.
    /// </summary>
    const int COMPOSE_GUILD_SHOP_ID = 1;

    int shopId;
    int composeGroupType;
    /// <summary>
    /// Template item for the result, created with count 1. GetSendProto sends its ItemID as the
    /// target and returns null when it is null.
    /// </summary>
    ActorItem composeItem;
    List<ActorItem> needItemList = new List<ActorItem>();
    //SelectItemList 是选中的物品 key是NeedItemList 所在的的index
    Dictionary<int,ActorItem> selectItemList = new Dictionary<int, ActorItem>();

    /// <summary>
    /// Currency and elite costs stay 0 when the need table has no matching row of that kind, so
    /// isCanCompose passes that check.
    /// </summary>
    int needMoney1;
    int needMoney2;
    int needMoney3;
    int needElite;
    private ComposeData()
    {
        
    }

    static ComposeData CreateComposeData(int shopId,int itemID,int composeGroupType)
    {
        ComposeData composeData = new ComposeData();
        composeData.shopId = shopId;
        composeData.composeGroupType = composeGroupType;
        composeData.composeItem = ActorItem.CreateRewardItem(itemID, 1);

        // Scans every need row and keeps those whose itemid and type both match. Item rows are
        // appended in table enumeration order. A repeated currency or elite row overwrites the
        // earlier value, so the last one wins. Rows with any other com_type are ignored.
        foreach (CSVComposite_need csv in CSVComposite_need.CSVDataBase_Composite_needs.Values)
        {
            if (csv.itemid != itemID)
                continue;
            if (csv.type != composeGroupType)
                continue;
            switch ((e_type_compositen_needType)csv.com_type)
            {

                case e_type_compositen_needType.compositen_need_item:
                    ActorItem item = ActorItem.CreateRewardItem(csv.material, csv.count);
                    composeData.needItemList.Add(item);
                    break;
                case e_type_compositen_needType.compositen_need_money1:
                    composeData.needMoney1 = csv.count;
                    break;
                case e_type_compositen_needType.compositen_need_money2:
                    composeData.needMoney2 = csv.count;
                    break;
                case e_type_compositen_needType.compositen_need_money3:
                    composeData.needMoney3 = csv.count;
                    break;
                case e_type_compositen_needType.compositen_need_elite:
                    composeData.needElite = csv.count;
                    break;
            }

        }

        return composeData;
     
    }

    public ActorItem ComposeItem
    {
        get
        {
            return composeItem;
        }
    }
    public List<ActorItem> NeedItemList
    {
        get
        {
            return needItemList;
        }
    }
    public int NeedMoney1
    {
        get
        {
            return needMoney1;
        }
    }

    public int NeedMoney2
    {
        get
        {
            return needMoney2;
        }
    }
    public int NeedMoney3
    {
        get
        {
            return needMoney3;
        }
    }
    public int NeedElite
    {
        get
        {
            return needElite;
        }
    }

    /// <summary>
    /// Checks the guild's balances in the order money1, money2, money3, elite. It shows a message
    /// only for the first shortfall and returns false at once. A null guild returns false with no
    /// message. Example: Money1 100 against NeedMoney1 120 stops at the first check, even if the
    /// other balances are short too.
    /// </summary>
    public bool isCanCompose(GameGuild guild)
    {
        if (guild == null)
        {
            return false;
        }

        if (guild.Money1 < NeedMoney1)
        {
            new MessageBox().Show("黄金不足！");
            return false;
        }
        if (guild.Money2 < NeedMoney2)
        {
            new MessageBox().Show("绑定黄金不足！");
            return false;
        }

        if (guild.Money3 < NeedMoney3)
        {
            new MessageBox().Show("银币不足！");
            return false;
        }

        if (guild.Elite < NeedElite)
        {
            new MessageBox().Show("精华不足！");
            return false;
        }
        return true;
    }

    public void initDefautSelection(GameGuild guild)
    {
        if (guild == null)
        {
            return;
        }

        // Rebuilds the selection from scratch. For each need index whose item is a weapon, it
        // picks the first owned item with the same ItemID that is not already chosen for another
        // index, so two weapon needs with the same ItemID get two different owned items.
        // Non-weapon needs, and weapon needs with no free owned copy, get no entry.
        selectItemList.Clear();
        for (int i = 0; i < needItemList.Count; i++)
        {
            ActorItem item = needItemList[i];
            if (item == null)
                continue;
            //不是武器的不需要选择
            if (isCanSelectItem(i))
            {
                List<ActorItem> tmpList = guild.GetItemListByItemID(item.ItemID);
                foreach (ActorItem owned in tmpList)
                {
                    if (!selectItemList.ContainsValue(owned))
                    {
                        SetItemByComposeIndex(i, owned);
                        break;
                    }
                }
            }
        }
    }

    public bool isCanSelectItem(int index)
    {
        // Returns false for a null list, an index at or past the end, or a null entry; otherwise
        // only weapon needs are selectable.
        if (needItemList == null)
        {
            return false;
        }

        if (index >= needItemList.Count)
        {
            return false;
        }

        ActorItem needItem = needItemList[index];
        if (needItem == null)
        {
            return false;
        }

        return needItem.isWeapon();
    }

    public ActorItem GetItemByComposeIndex(int index)
    {
        // Returns null when nothing has been selected for that index.
        ActorItem item = null;
        selectItemList.TryGetValue(index,out item);
        return item;
    }

    public void SetItemByComposeIndex(int index, ActorItem item)
    {
        // Removing first lets this overwrite an existing pick, since Dictionary.Add throws on a
        // duplicate key. A null item can be stored; GetSendProto skips it.
        if (selectItemList.ContainsKey(index))
        {
            selectItemList.Remove(index);
        }
        selectItemList.Add(index, item);
    }

    public static List<ComposeData> GetGuildComposeItemList()
    {
        List<ComposeData> composeList = new List<ComposeData>();
        foreach (CSVComposite_shop csv in CSVComposite_shop.CSVDataBase_Composite_shops.Values)
        {
            if (csv == null)
                continue;
            if (csv.shopid != COMPOSE_GUILD_SHOP_ID)
                continue;
            ComposeData tmpData = CreateComposeData(csv.shopid, csv.itemid, csv.type);
            // CreateComposeData never returns null, so this check drops rows whose result item
            // could not be created.
            if (tmpData.ComposeItem == null)
                continue;

            composeList.Add(tmpData);
        }
        return composeList;
    }


    public C2SItemCompositen GetSendProto()
    {
        if (composeItem == null)
        {
            return null;
        }
        C2SItemCompositen proto = new C2SItemCompositen();
        proto.shopId = shopId;
        proto.defineItemId = composeItem.ItemID;
        proto.defineType = composeGroupType;
        string idLog = string.Empty;
        // Adds the instance ids (IndexID) of the picked items in dictionary enumeration order,
        // which is not guaranteed to follow need index; null picks are skipped.
        foreach (ActorItem item in selectItemList.Values)
        {
            if (item == null)
                continue;
            proto.equipIds.Add(item.IndexID);
            idLog += item.IndexID + "(" + item.ItemID + "),";
        }
        // In local mode the request object is also handed to ServerItemManager as its current
        // compose request.
        if (SettingManager.Local)
        {
            Singleton<ServerItemManager>.Instance.CurComposeRequest = this;
        }
        return proto;
    }

    public override string ToString()
    {
        // ItemID 0 stands for a missing result item in the text.
        int itemID = 0;
        if (composeItem != null)
        {
            itemID = composeItem.ItemID;
        }
        return string.Format("[ComposeData: ShopID={0}, ComposeGroupType={1}, ComposeItem={2}, NeedItemList={3}, NeedMoney1={4}, NeedMoney2={5}, NeedMoney3={6}, NeedElite={7}]", shopId, composeGroupType, itemID, Utility.GetActorItemListStr( NeedItemList), NeedMoney1, NeedMoney2, NeedMoney3, NeedElite);
    }
}
