/*
 * Holds the client state of the soul exchange screen: a refresh timer and cost, the heroes offered
 * for recruitment and the exchangeable items. updateData copies an S2CEnterExchangeSoul message
 * and rebuilds both lists from table ids. updateExchangeObj swaps a single exchange entry in
 * place. ExchangeObject turns one row of the recruit soul table into an item and its three
 * currency prices.
 */
using UnityEngine;
using Proto_JavaNet;
using System.Collections.Generic;

public class ExchangeSoulData {

    public static ExchangeSoulData curExchangeSoulData;

    long m_remain_refresh_time;
    int m_refresh_money1_cost;
    List<GameHero> m_exchange_hero_list = new List<GameHero>();
    //兑换物品对象的 list
    List<ExchangeObject> m_exchange_obj_list = new List<ExchangeObject>();
    

    public ExchangeSoulData()
    { 
        
    }

    public void updateData(S2CEnterExchangeSoul protoData)
    {
        // overTime is stored as the remaining refresh time without conversion.
        m_remain_refresh_time = protoData.overTime;
        m_refresh_money1_cost = protoData.money;
        InitHeroList(protoData.recruitIds);
        InitExchangeObjList(protoData.recruitSoulIds);
    }

    //recruitIds
    public void InitHeroList(List<int> soulTableIdList)
    {
        // A null list returns before Clear, so the previous heroes stay.
        if (soulTableIdList == null)
        {
            return;
        }
        m_exchange_hero_list.Clear();
        for (int i = 0; i < soulTableIdList.Count; ++i)
        {
            int tableId = soulTableIdList[i];
            // Ids with no recruit row, or whose hero cannot be created, are skipped, so HeroList
            // may be shorter than the id list.
            CSVHero_recruit csv = CSVHero_recruit.GetHero_recruit(tableId);
            if (csv == null)
            {
                continue;
            }
            //soul 表格的table id 对应 英雄 英雄品质 表格的 ID
            int heroId = csv.heroid;
            int grade = csv.grade;
            GameHero hero = GameHero.CreateTableHero(heroId, (e_type_heroGrade)grade);
            if (hero != null)
            {
                m_exchange_hero_list.Add(hero);
            }
        } 
    }

    void InitExchangeObjList(List<int> tableIdList)
    {
        // Works like InitHeroList, but every id yields an ExchangeObject, even an id with no table
        // row.
        if (tableIdList == null)
        {
            return;
        }
        m_exchange_obj_list.Clear();
        for (int i = 0; i < tableIdList.Count; ++i)
        {
            int tableId = tableIdList[i];
            ExchangeObject obj = new ExchangeObject(tableId);
            m_exchange_obj_list.Add(obj);
        } 
    }

    //替换掉指定对象
    public void updateExchangeObj(int oldId, int newid)
    {
        // Replaces the first entry whose TableID equals oldId with a new object for newid at the
        // same position; if none matches, nothing changes. Example: in [A, B, C], replacing B
        // removes it to give [A, C], then inserts at index 1 to give [A, new, C]. Replacing C
        // leaves index 2 equal to Count, so the new object is appended.
        int index = -1;
        for (int i = 0; i < m_exchange_obj_list.Count; ++i)
        {
            ExchangeObject exchangeObj = m_exchange_obj_list[i];
            if(exchangeObj == null)
            {
                continue;
            }
            if (exchangeObj.TableID == oldId)
            {
                m_exchange_obj_list.Remove(exchangeObj);
                index = i;
                break;
            }
        }
        if (index < 0)
        {
            return;
        }
        ExchangeObject newObj = new ExchangeObject(newid);
        if (index < m_exchange_obj_list.Count)
        {
            m_exchange_obj_list.Insert(index, newObj);    
        }
        else
        {
            m_exchange_obj_list.Add(newObj);
        }
        
        
    }

    public long RemainRefreshTime
    {
        get { return m_remain_refresh_time; }
    }

    public int RefreshMoney1Cost
    {
        get { return m_refresh_money1_cost; }
    }

    public List<GameHero> HeroList
    {
        get { return m_exchange_hero_list; }
    }

    //兑换的物品的列表
    public List<ExchangeObject> ExchangeObjList
    {
        get { return m_exchange_obj_list; }
    }
}

public class ExchangeObject
{
    int m_tableId;
    ActorItem m_item;
    int m_money1;
    int m_money2;
    int m_money3;

    public ExchangeObject(int tableId)
    { 
        // With no table row, every field stays at its default, so TableID is 0 and Item is null.
        CSVHero_recruit_soul dataline = CSVHero_recruit_soul.GetHero_recruit_soul(tableId);
        if (dataline == null)
        { 
            return;
        }
        m_tableId = tableId;
        m_item = ActorItem.CreateRewardItem(dataline.itemid, dataline.amount);
        m_money1 = dataline.money1;
        m_money2 = dataline.money2;
        m_money3 = dataline.money3;
    }

    public int TableID
    {
        get { return m_tableId; }
    }

    public ActorItem Item
    {
        get { return m_item; }
    }

    public int Money1
    {
        get { return m_money1; }
    }

    public int Money2
    {
        get { return m_money2; }
    }

    public int Money3
    {
        get { return m_money3; }
    }

    public override string ToString()
    {
        // ItemID 0 is printed when there is no item.
        int itemID = 0;
        if (Item != null)
        {
            itemID = Item.ItemID;
        }
        return string.Format("[ExchangeObject: id={0}, Item={1}, Money1={2}, Money2={3}, Money3={4}]", TableID, itemID, Money1, Money2, Money3);
    }
    
}
