using UnityEngine;
using System.Collections.Generic;
using System;
/// <summary>
/// UIRaidTableHandle // 任務關卡/主畫面 拉霸哪一張。
/// </summary>
[System.Serializable]
public class UIRaidTableHandle
{
    #region INPUT
    /// <summary>
    /// Direction used both for picking the neighbouring raid and for where the scroll places a
    /// target.
    /// </summary>
    public enum eKeyCode
    {
        UP,
        DOWN,
    }
    #endregion

    public GameObject go;
    public UIScrollView scrollView;

    UIProgressBar mBar;
    /// <summary>
    /// Lazily taken from the scroll view. When both bars exist, the vertical one wins because it is
    /// checked last.
    /// </summary>
    public UIProgressBar bar
    {
        get
        {
            if (mBar == null && scrollView != null)
            {
                if (scrollView.horizontalScrollBar != null)
                {
                    mBar = scrollView.horizontalScrollBar;
                }

                if (scrollView.verticalScrollBar != null)
                {
                    mBar = scrollView.verticalScrollBar;
                }
            }
            return mBar;
        }
    }

    public UITable table;
    public UIRaidScrollGridHandler grid;

    /// <summary>
    /// Section that should currently be expanded, or null when none is.
    /// </summary>
    UIRaidScrollGridHandler mCurPopupGrid;

    Dictionary<e_type_RaidDifficulty, UIRaidScrollGridHandler> mGridList = new Dictionary<e_type_RaidDifficulty, UIRaidScrollGridHandler>();
    public Dictionary<e_type_RaidDifficulty, UIRaidScrollGridHandler> GridList
    {
        get
        {
            return mGridList;
        }
    }

    List<Raid> mRaidList = new List<Raid>();

    // record
    Raid mCurRaid;

    public void Disable()
    {
        go.SetActive(false);
    }

    public void Display(List<Raid> iRaidList)
    {
        go.SetActive(true);

        // 過慮出這是難度下的關卡列表
        Dictionary<e_type_RaidDifficulty, List<Raid>> _RaidDict = new Dictionary<e_type_RaidDifficulty, List<Raid>>();
        // Every difficulty key is seeded first so the lookup below works. A raid whose difficulty
        // is not among the eight would throw.
        ToDoAllGrid((_iEnum, _iIndex) =>
        {
            _RaidDict.Add(_iEnum, new List<Raid>());
        });
        foreach (Raid _iRaid in iRaidList)
        {
            _RaidDict[_iRaid.RaidDifficulty].Add(_iRaid);
        }

        // 列表更新
        mGridList.Clear();
        mRaidList.Clear();
        UIRaidScrollGridHandler[] _GridHanders = Utility.UpdateChildCount<UIRaidScrollGridHandler>(table, _RaidDict.Count, grid);

        ToDoAllGrid((_iEnum, _iIndex) =>
        {
            mGridList.Add(_iEnum, _GridHanders[_iIndex]);

            // A difficulty with no raids keeps its entry in mGridList but its section is hidden
            // and gets no callbacks.
            if (_RaidDict[_iEnum].Count == 0)
            {
                _GridHanders[_iIndex].gameObject.SetActive(false);
            }
            else
            {
                _RaidDict[_iEnum].Sort(new ComparerCustom<Raid>((_iRaid) => { return _iRaid.SortID; }));
                mRaidList.AddRange(_RaidDict[_iEnum]);

                _GridHanders[_iIndex].onToggle = OnToggleGrid;
                _GridHanders[_iIndex].onAnimFinish = OnAnimFinish;
                _GridHanders[_iIndex].Display(_iEnum, _RaidDict[_iEnum]);
            }
        });

        table.Reposition();
        scrollView.ResetPosition();
    }

    /// <summary>
    /// A null raid, such as the end of the list, is ignored. Activating the section toggle and then
    /// the cell toggle fires the cell's onActive. OnAnimFinish then expands or scrolls.
    /// </summary>
    public void ActiveToggle(Raid iRaid)
    {
        if (iRaid == null) return;

        mGridList[iRaid.RaidDifficulty].ActiveToggle();
        mGridList[iRaid.RaidDifficulty].CellList[iRaid].ActiveToggle();

        OnAnimFinish();
    }

    /// <summary>
    /// Fixed order and index for all eight difficulties. The index is the section's position among
    /// the table's children.
    /// </summary>
    void ToDoAllGrid(System.Action<e_type_RaidDifficulty, int> iToDo)
    {
        iToDo(e_type_RaidDifficulty.Diffi_S, 0);
        iToDo(e_type_RaidDifficulty.Diffi_A, 1);
        iToDo(e_type_RaidDifficulty.Diffi_B, 2);
        iToDo(e_type_RaidDifficulty.Diffi_C, 3);
        iToDo(e_type_RaidDifficulty.Diffi_D, 4);
        iToDo(e_type_RaidDifficulty.Diffi_Daily, 5);
        iToDo(e_type_RaidDifficulty.Diffi_Urgent, 6);
        iToDo(e_type_RaidDifficulty.Diffi_Backup, 7);
    }

    /// <summary>
    /// Toggle事件
    /// </summary>
    void OnToggleGrid(UIRaidScrollGridHandler iGridHandler)
    {
        // When a section turns on, it plays its popup directly only if no section was recorded.
        // Otherwise it is only recorded, and a later OnAnimFinish expands it. When a section turns
        // off, the record is cleared only if no toggle in the group is active, and the section
        // collapses.
        if (iGridHandler.toggleValue)
        {
            if (mCurPopupGrid == null)
            {
                iGridHandler.PlayPopup(true);
            }

            mCurPopupGrid = iGridHandler;
        }
        else
        {
            // The template grid's toggle group is used, which assumes every section shares it.
            if (UIToggle.GetActiveToggle(grid.toggleGroup) == null)
            {
                mCurPopupGrid = null;
            }
            iGridHandler.PlayPopup(false);
        }
    }

    /// <summary>
    /// If the recorded section is not in its forward state, it is expanded. Otherwise the scroll
    /// adjusts around mCurRaid.
    /// </summary>
    void OnAnimFinish()
    {
        if (mCurPopupGrid != null && !mCurPopupGrid.animCurForward)
        {
            mCurPopupGrid.PlayPopup(true);
        }
        else
        {
            WithinScroll(mCurRaid);
        }
    }

    public void OnClickDownUpArrow(Raid iRaid, eKeyCode iKeyCode)
    {
        // The starting raid is kept. WithinScroll later works from this raid and its neighbours,
        // not from the newly selected one.
        mCurRaid = iRaid;

        Raid _iRaid = GetRaid(iRaid, iKeyCode);

        ActiveToggle(_iRaid);
    }

    /// <summary>
    /// Linear search by reference. Returns null for an empty or one-item list, for a raid that is
    /// not found, and at either end. For [r1,r2,r3], UP from r2 gives r1 and DOWN from r3 gives
    /// null.
    /// </summary>
    Raid GetRaid(Raid iRaid, eKeyCode iDirection)
    {
        if (mRaidList == null || mRaidList.Count <= 1)
        {
            return null;
        }

        for (int i = 0; i < mRaidList.Count; i++)
        {
            if (mRaidList[i] == iRaid)
            {
                if (iDirection == eKeyCode.UP)
                {
                    return (i == 0) ? (null) : (mRaidList[i - 1]);
                }
                else if (iDirection == eKeyCode.DOWN)
                {
                    return (i == mRaidList.Count - 1) ? (null) : (mRaidList[i + 1]);
                }
            }
        }

        return null;
    }
    
    Transform GetTrans(Raid iRaid)
    {
        if (iRaid == null)
        {
            return null;
        }

        // The raid must be present in both maps. Its name label's transform serves as the scroll
        // target.
        return mGridList[iRaid.RaidDifficulty].CellList[iRaid].labName.transform;
    }

    bool IsVisible(Raid iRaid)
    {
        return IsVisible(GetTrans(iRaid));
    }

    bool IsVisible(Transform iTrans)
    {
        // A missing target counts as visible, so having no neighbour never triggers a scroll.
        if (iTrans == null)
        {
            return true;
        }

        UIWidget widget = iTrans.GetComponent<UIWidget>();
        bool _bIsVisible = scrollView.panel.IsVisible(widget);

        return _bIsVisible;
    }

    void WithinScroll(Raid iRaid)
    {
        // Without a raid, or when its section is not in its forward state, the view resets to the
        // start. Otherwise the DOWN neighbour is checked first, then UP.
        if (iRaid == null || !mGridList[iRaid.RaidDifficulty].animCurForward)
        {
            scrollView.ResetPosition();
            return;
        }

        if (WithinScroll(iRaid, eKeyCode.DOWN)) return;
        if (WithinScroll(iRaid, eKeyCode.UP)) return;
    }

    bool WithinScroll(Raid iRaid, eKeyCode iDirection)
    {
        // When the neighbour is hidden, the scroll moves toward the raid itself and true is
        // returned.
        if (!IsVisible(GetRaid(iRaid, iDirection)))
        {
            WithinScroll(GetTrans(iRaid), iDirection);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 出現在畫面內
    /// </summary>
    void WithinScroll(Transform iTarget, eKeyCode iDirection)
    {
        // In a vertical list, DOWN places the target 40% of the way from the bottom-left corner to
        // the top-right corner, and UP places it at 60%. This leaves room for the hidden
        // neighbour.
        float _fAxis = (iDirection == eKeyCode.UP) ? (0.6f) : (0.4f);

        if (iTarget == null
        || scrollView == null
        || scrollView.panel == null)
        {
            return;
        }

        Vector3[] _corners = scrollView.panel.worldCorners;
        // Corner 0 is bottom-left and corner 2 is top-right. For a panel spanning y 0 to 100, DOWN
        // aims at y 40.
        Vector3 _cornor = Vector3.Lerp(_corners[0], _corners[2], _fAxis);

        Transform _trans = scrollView.panel.cachedTransform;
        Vector3 _relative = _trans.InverseTransformPoint(iTarget.position);
        Vector3 _relativeCornor = _trans.InverseTransformPoint(_cornor);
        // The offset is measured in panel-local space. Moving the panel by minus this offset puts
        // the target on the chosen point.
        Vector3 _delta = _relative - _relativeCornor;

        // Axes the scroll view cannot move along, and depth, are left unchanged.
        if (!scrollView.canMoveHorizontally) _delta.x = 0f;
        if (!scrollView.canMoveVertically) _delta.y = 0f;

        _delta.z = 0f;
        // SpringPanel eases the panel to the new position with strength 10.
        SpringPanel.Begin(scrollView.panel.cachedGameObject, _trans.localPosition - _delta, 10);
    }
}
