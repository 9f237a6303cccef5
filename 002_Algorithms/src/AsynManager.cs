/*
 * Pages through the server's item store list. QuestStoreItemList sizes the paging from the
 * item-type count and requests page 1, and each reply raised by MsgHandler's QuestStoreItemList
 * event requests the next page until the last one. DoStart subscribes that reply handler and
 * DoDestroy removes it.
 */
using UnityEngine;
using LitJson;
using System.Security.Cryptography;

public class AsynManager: Singleton<AsynManager>
{
	private const int PAGE_PIE_COUNT = 10;

	protected const int State_QuestStoreItem    = 1;
	protected int state;

    private int all_store_item_count = 0;       //背包裡物品種類總數
    private int max_page = 0;               //最大分頁數

    private int cur_page = 0;                //目前的分頁數

	public void DoStart()
	{
		Singleton<AsynThread>.Instance.Init();
		
		Singleton<MsgHandler>.Instance.QuestStoreItemList += new MsgHandler.OnQuestStoreItemList(DoStoreItemListResult);
	}

	public void DoDestroy ()
	{
		Singleton<AsynThread>.Instance.Close();

		Singleton<MsgHandler>.Instance.QuestStoreItemList -= new MsgHandler.OnQuestStoreItemList(DoStoreItemListResult);
	}
	
	public void DoUpdate ()
	{
	}

    //初始化分頁資訊
    private void InitPage(int count)
    {
        all_store_item_count = count;
        // Rounds up, so 25 item types give 25 / 10 = 2, and the remainder of 5 raises max_page to
        // 3.
        max_page = count / PAGE_PIE_COUNT;
        if (count % PAGE_PIE_COUNT != 0)  max_page++;
        cur_page = 1;               
    }

    //取得道具種類總數(共有幾個不同的item)
    public void QuestStoreItemList(int count)
    {
        if (count <= 0)   return;

        InitPage(count);                
        CClientSendMessage.SendItemStoreList(cur_page, PAGE_PIE_COUNT);
    }

    //取得道具種類總數 的回應
    public void DoStoreItemListResult(int addCount)
    {
        // The reply count is not used; paging stops once cur_page reaches max_page.
        if (cur_page >= max_page)  return;      //已經是最後一頁了

        cur_page++;
        CClientSendMessage.SendItemStoreList(cur_page, PAGE_PIE_COUNT);        
    }

    
}
