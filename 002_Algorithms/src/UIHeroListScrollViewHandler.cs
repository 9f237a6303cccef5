/*
 * Hero list scroll view. UpdateAll adds grid cells until there is one for each guild hero, fills
 * each cell and binds its click, and on the first call also selects the first hero. Selecting a
 * hero requests its details from the server when IsSendInfo is false. Otherwise it calls
 * MsgHeroInfoResult directly, which hands the cached hero to the parent info panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武将列表ScrollView
/// </summary>
public class UIHeroListScrollViewHandler : UIScrollViewHandler
{
    public UIHeroListCell cellHero;
    public override void CheckUIObject()
    {
        base.CheckUIObject();
        if (!cellHero)
        {
            LogNullField(this, "cellHero");
        }
    }

    /// <summary>
    /// The last hero clicked. MsgHeroInfoResult takes no arguments, so this is the hero it passes
    /// to the info panel.
    /// </summary>
    private GameHero cacheHero;
    private void Start()
    {
        Singleton<MsgHandler>.Instance.HeroInfoResult += MsgHeroInfoResult;
    }

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.HeroInfoResult -= MsgHeroInfoResult;
    }

    public void UpdateAll(bool isInit = false)
    {
        List<GameHero> heroList = GameWorld.MyGuild.GetAllHeroList();
        int childCount = grid.transform.childCount;
        int captainCount = 0;
        int listCount = heroList.Count + captainCount;
        // Cells are cloned from the cellHero template only when there are too few; for example, 5
        // heroes and 3 cells adds 2 clones.
        if (childCount < listCount)
        {
            for (int i = 0, list = listCount - childCount; i < list; i++)
            {
                var cell = NGUITools.AddChild(grid.gameObject, cellHero.gameObject);
                cell.SetActive(true);
            }
        }
        else if (childCount > listCount)
        {
            Debug.LogError("error to do");
        }

        // 更新英雄列表
        for (int i = 0; i < heroList.Count; i++)
        {
            // A loop-local hero and cell give each click lambda its own pair.
            var hero = heroList[i];
            var cell = grid.transform.GetChild(i).GetComponent<UIHeroListCell>();
            cell.UpdateCell(hero);
            SetOnClick(cell.btnCell, () => OnClickHeroIcon(hero, cell.gameObject));
        }
        if (isInit)
        {
            OnClickHeroIcon(heroList[0], grid.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// 点击武将头像
    /// </summary>
    private void OnClickHeroIcon(GameHero hero, GameObject go)
    {
        cacheHero = hero;
        if (!hero.IsSendInfo)
        {
            CClientSendMessage.SendHeroDetail(hero.RoleID);
        }
        else
        {
            MsgHeroInfoResult();
        }
    }

    private void MsgHeroInfoResult()
    {
        GetParentHandler<UIHeroListInfoHandler>().NotifyUpdateHero(cacheHero);
    }
}
