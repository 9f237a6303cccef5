/*
 * Collects every reward from one draw by merging GoodsInfo records. The three money amounts are
 * summed, and each hero or item found is appended to its list. In every field, -1 marks a part
 * that is absent.
 */
using System;
using System.Collections.Generic;
using Proto_JavaNet;

//一次抽卡的时候，所获得的多样化的奖励。
public class HeroSearchReward
{
    // oneself data
    private int m_money1;
    private int m_money2;
    private int m_money3;

    private List<ActorItem> m_itemList = new List<ActorItem>();
    private List<GameHero> m_heroList = new List<GameHero>();

    public HeroSearchReward()
    {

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

    public List<ActorItem> ItemList
    {
        get { return m_itemList; }
    }

    public List<GameHero> heroList
    {
        get { return m_heroList; }
    }

    public void addRewardData(GoodsInfo data)
    {
        // A value of -1 is skipped and any other value is added. For example, money1 of 5 and then
        // 3 leaves Money1 at 8.
        if (data.money1 != -1)
        {
            m_money1 = m_money1 + data.money1;
        }
        if (data.money2 != -1)
        {
            m_money2 = m_money2 + data.money2;
        }
        if (data.money3 != -1)
        {
            m_money3 = m_money3 + data.money3;
        }
        if (data.heroId != -1)
        {
            // The raw grade number is cast to e_type_heroGrade without any range check.
            GameHero heroInfo = GameHero.CreateTableHero(data.heroId, (e_type_heroGrade)data.heroGrade);
            m_heroList.Add(heroInfo);
        }

        if (data.itemId != -1)
        {

            ActorItem itemInfo = ActorItem.CreateRewardItem( data.itemId, data.itemCount);

            m_itemList.Add(itemInfo);
        }

    }

    public override string ToString()
    {
        // Reports how many items and heroes there are, not their contents.
        return string.Format("[HeroSearchReward: Money1={0}, Money2={1}, Money3={2}, ItemList={3}, heroList={4}]", Money1, Money2, Money3, ItemList.Count, heroList.Count);
    }
}
