/*
 * One difficulty section of the raid list. Display colors the first character of the difficulty
 * name apart from the rest and sets the clear and tip markers. It shows completed/total progress
 * only while the difficulty is not cleared, then creates one child cell per raid and maps each
 * raid to its cell in CellList. The toggle and animation are looked up from btn. The table assigns
 * onToggle and onAnimFinish to react to expanding and collapsing, and drives them through
 * PlayPopup.
 */
using UnityEngine;
using System.Collections.Generic;
[AddComponentMenu("UIHandler/任務關卡/UIRaidScrollGridHandler (任務關卡列表 Grid)")]
/// <summary>
/// UIRaidScrollGridHandler // 任務關卡/主畫面 關卡選擇列表 難度Grid。
/// </summary>
public class UIRaidScrollGridHandler : UIHandler
{
    #region UI
    public Collider btn;

    public UILabel labTitleFirst;
    public UILabel labTitle;

    public UILabel labCurProgress;
    public UILabel labTotalProgress;

    public GameObject goClear;
    public GameObject goTip;

    public UIGrid grid;
    public UIRaidScrollCellHandler cell;
    #endregion

    UIToggle mToggle;
    public UIToggle toggle
    {
        get
        {
            return this.GetComponent(btn, mToggle);
        }
    }

    UIAnimationGroup mAnim;
    public UIAnimationGroup anim
    {
        get
        {
            return this.GetComponent(btn, mAnim);
        }
    }

    /// <summary>
    /// Handlers are added with +=, so each assignment stacks another handler. Nothing happens when
    /// no animation group is found.
    /// </summary>
    public EventDelegate.Callback onAnimFinish
    {
        set
        {
            if (anim == null)
            {
                return;
            }
            anim.onFinish += value;
        }
    }

    /// <summary>
    /// A null value is ignored. The callback receives this grid, so one handler can tell which
    /// section changed.
    /// </summary>
    public System.Action<UIRaidScrollGridHandler> onToggle
    {
        set
        {
            if (value == null)
            {
                return;
            }
            SetOnToggle(toggle, () => { value(this); });
        }
    }

    Dictionary<Raid, UIRaidScrollCellHandler> mCellList = new Dictionary<Raid, UIRaidScrollCellHandler>();
    public Dictionary<Raid, UIRaidScrollCellHandler> CellList
    {
        get
        {
            return mCellList;
        }
    }

    protected override bool DoStart()
    {
        if (base.DoStart()) return true;

        return false;
    }
    
    public void Display(e_type_RaidDifficulty iEDiffi, List<Raid> iRaidList)
    {
        DoStart();

        string _strDiffiName = RaidUIExtension.GetRaidDifficultyText(iEDiffi);

        // The difficulty text must not be empty. A name such as "ABC" is split into "A" and "BC".
        SetText(labTitleFirst, RaidUIExtension.GetRaidDifficultyFirstWordColor(iEDiffi), _strDiffiName[0]);
        SetText(labTitle, RaidUIExtension.GetRaidDifficultyColor(iEDiffi), _strDiffiName.Substring(1));

        // reset
        mCellList.Clear();

        // 提供接任務
        goTip.SetActive(Raid.isRaidDiffCanAccept(iEDiffi));

        bool _bIsClear = Raid.isRaidDiffClear(iEDiffi);

        goClear.SetActive(_bIsClear);

        SetText(labCurProgress, string.Empty);
        SetText(labTotalProgress, string.Empty);

        #region RaidCompleteList 完成列表
        int _iCompleteCount = 0;
        foreach (Raid _raid in iRaidList)
        {
            if (_raid.isComplete)
            {
                _iCompleteCount++;
            }
        }

        // While not cleared, 2 of 5 complete raids shows labCurProgress 2 and labTotalProgress as
        // the division text with 5.
        if (!_bIsClear)
        {
            // 未完成總進度

            SetText(labCurProgress, _iCompleteCount);
            SetText(labTotalProgress, eGameText.DIVISION, iRaidList.Count);
        }
        #endregion

        // Setting List
        UIRaidScrollCellHandler[] _GridCellHanders = this.UpdateChildCount<UIRaidScrollCellHandler>(grid, iRaidList.Count, cell); 

        // CellList was cleared above. A raid listed twice would throw on Add. The child array must
        // hold at least iRaidList.Count cells.
        for (int i = 0; i < iRaidList.Count; i++)
        {
            mCellList.Add(iRaidList[i], _GridCellHanders[i]);
            _GridCellHanders[i].Display(iRaidList[i]);
        }

        // Re-lays out the cells after their number has changed.
        grid.Reposition();
    }

    /// <summary>
    /// 執行ToggleActive
    /// </summary>
    public void ActiveToggle()
    {
        // Starting first makes sure the section is initialised before its toggle changes.
        DoStart();
        toggle.value = true;
    }

    public void PlayPopup(bool iIsPopup)
    {
        anim.Play(iIsPopup);
    }

    #region 其它參考
    public int toggleGroup
    {
        get
        {
            return toggle.group;
        }
    }
    public bool toggleValue
    {
        get
        {
            return toggle.value;
        }
    }
    public bool animCurForward
    {
        get
        {
            return anim.curForward;
        }
    }
    #endregion
}
