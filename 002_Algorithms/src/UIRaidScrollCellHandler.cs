/*
 * One row of the raid list. It shows the raid name, a rating sprite once the raid is complete, and
 * a tip marker when the raid is not complete but can be accepted. When the toggle becomes active,
 * the onActive callback receives the raid set by the latest Display.
 */
using UnityEngine;
[AddComponentMenu("UIHandler/任務關卡/UIRaidScrollCellHandler (任務關卡列表 Cell)")]
/// <summary>
/// UIRaidScrollCellHandler // 任務關卡/主畫面 關卡選擇列表。
/// </summary>
public class UIRaidScrollCellHandler : UIHandler
{
    public UIToggle toggle;
    public UILabel labName;
    public UISprite sprGrade;
    public GameObject goTip;
    Raid mCacheRaid;

    public System.Action<Raid> onActive
    {
        set
        {
            // Binds only when the toggle has no onChange entries. The first callback stays, and
            // later assignments are ignored.
            if (toggle.onChange.Count == 0)
            {
                if (value != null)
                {
                    // mCacheRaid is read when the toggle fires, not when the callback is bound.
                    SetOnActive(toggle, () => { value(mCacheRaid); });
                }
            }
        }
    }

    public void Display(Raid iRaid)
    {
        mCacheRaid = iRaid;

        SetText(labName, iRaid.RaidName);

        // 完成獲得評價
        if (iRaid.isComplete)
        {
            SetTexture(sprGrade, RaidUIExtension.GetRatingSpriteID(iRaid));
        }

        sprGrade.gameObject.SetActive(iRaid.isComplete);
        // For example, a raid that is not complete but can be accepted shows the tip and hides the
        // grade.
        goTip.SetActive(!iRaid.isComplete && iRaid.isCanAccepted);
    }

    public void ActiveToggle()
    {
        toggle.value = true;
    }

    #region 其它參考
    public int toggleGroup
    {
        get
        {
            return toggle.group;
        }
    }
    #endregion
}
