/*
 * Lists the buildings open at the guild's level as UISkillInfoHandler cells in Overview or Build
 * mode, and then shows itself. Start wires the close button and hides the list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UISkillScrollHandler : UIScrollViewHandler
{
    public enum eState
    {
        Overview,
        Build
    }

    public BoxCollider btnClose;
    public UISkillInfoHandler hCell;

    public eState State { get; set; }

    public Action<ActorSkill> OnClickBuild { get; set; }

    private void Start()
    {
        SetOnClick(btnClose, Disable);
        Disable();
    }

    public void Display(eState iState)
    {
        List<GuildBuildingData> dbList = GuildBuildingData.GetBuildingListByGuildLevel(GameWorld.MyGuild.Level);
        // One cell per building entry; a null result returns before anything is shown.
        UISkillInfoHandler[] sInfo = UpdateChildCount(grid, dbList.Count, hCell);

        if (sInfo == null)
        {
            return;
        }

        for (int i = 0; i < sInfo.Length; ++i)
        {
            // State is set before Display because the cell reads it while drawing.
            sInfo[i].State = GetInfo(iState);
            sInfo[i].OnClickBuild = OnClickBuild;
            sInfo[i].Display(dbList[i]);
        }

        grid.repositionNow = true;
        // Puts the scroll bar back to 0 after a refill, so the list starts at its beginning.
        bar.value = 0;

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Maps the scroll mode to the matching cell mode; any value not matched falls back to
    /// Overview.
    /// </summary>
    private UISkillInfoHandler.eState GetInfo(eState iState)
    {
        switch(iState)
        {
            case eState.Overview:
                return UISkillInfoHandler.eState.Overview;
            case eState.Build:
                return UISkillInfoHandler.eState.Build;
        }

        return UISkillInfoHandler.eState.Overview;
    }
}
