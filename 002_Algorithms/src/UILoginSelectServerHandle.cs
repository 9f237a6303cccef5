/*
 * Runs the server picker. Its range grid has the recommended list at entry 0, and each further
 * entry covers district servers; a server grid is filled from each server-list reply. The first
 * open requests a range chosen from the last selected server and builds the range grid, and the
 * panel appears when the reply arrives. Picking a server stores it in UserInfo, updates the
 * current-server label and hides the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class UILoginSelectServerHandle
{
    #region Inspector
    /// <summary>
    /// 当前所在服务器
    /// </summary>
    public UILabel labCurServer;
    /// <summary>
    /// 开启按钮
    /// </summary>
    public Collider btnOpen;
    public Collider btnClose;

    public UIAnimationGroup anim;
    #endregion

    #region Const
    /// <summary>
    /// 每个区域包含服务器数量
    /// </summary>
    public int district = 10;

    /// <summary>
    /// Used as int indices into each range cell's text format: 0 for the recommended entry and 1
    /// for a numbered range.
    /// </summary>
    public enum eTextFormat
    {
        Recommend,
        Range,
    }
    #endregion

    #region Var
    private bool mIsDisplay;

    /// <summary>
    /// 当前展示区域的index
    /// </summary>
    private int mCurIndex = -1;
    private bool mStarted;
    #endregion

    #region Var : Handle
    /// <summary>
    /// 区域列表
    /// </summary>
    public UIBtnWithEnumLabGridHandle gridRange = new UIBtnWithEnumLabGridHandle();
    /// <summary>
    /// 区域下服务器列表
    /// </summary>
    public UIBtnWithLabSprGridHandle gridServer = new UIBtnWithLabSprGridHandle();
    #endregion

    #region Function

    /// <summary>
    /// Only the first call subscribes to server-list replies and wires the buttons. The login
    /// handler calls it each time the account form opens.
    /// </summary>
    public void DoStart()
    {
        if (!mStarted)
        {
            // Network
            Singleton<MsgHandler>.Instance.serverListResult += OnGetServerListResult;

            // CurServer
            DisplayCurServer();
            // BtnOpen
            Utility.SetOnClick(btnOpen, TryDisplay);
            Utility.SetOnClick(btnClose,
            () =>
            {
                Display(false);
            });
        }
        mStarted = true;
    }
    /// <summary>
    /// Removes the subscription when the object is finalized.
    /// </summary>
    ~UILoginSelectServerHandle()
    {
        Singleton<MsgHandler>.Instance.serverListResult -= OnGetServerListResult;
    }

    private void DisplayCurServer()
    {
        string _serverName = Singleton<UserInfo>.Instance.LastSelectServerInfo == null ? string.Empty : Singleton<UserInfo>.Instance.LastSelectServerInfo.Name;
        Utility.setUILabelText(labCurServer, string.Format("目前所在：{0}", _serverName));
    }

    private void DisplayGridRange(int iTotal, int iIndex)
    {
        // With 25 servers and district 10 this gives ceil(2.5)+1 = 4 cells: recommended, 1–10,
        // 11–20 and 21–25. With 0 servers only the recommended cell remains.
        int _count = Mathf.CeilToInt((float)iTotal / (float)district) + 1; // +1 推荐列表
        UIBtnWithEnumLabHandler[] _list = Utility.UpdateChildCount<UIBtnWithEnumLabHandler>(gridRange.grid, _count, gridRange.cell);
        for (int i = 0; i < _list.Length; i++)
        {
            _list[i].handle.cacheValue = i;
            // Each cell keeps its index in cacheValue and uses SendGetServerList as its click
            // callback.
            _list[i].handle.onClick = SendGetServerList;

            string _text = string.Empty;
            if (i == 0)
            {
                _text = Utility.GetText((int)eTextFormat.Recommend, _list[i].handle.formatLab1);
            }
            else
            {
                int _start;
                int _end;
                GetRange(i, iTotal, out _start, out _end);
                _text = Utility.GetText((int)eTextFormat.Range, _list[i].handle.formatLab1, _start, _end);
            }
            Utility.setUILabelText(_list[i].handle.lab1, _text);

            // Only the cell matching iIndex is switched on; other toggles are not reset here.
            if (iIndex == i)
                _list[i].handle.toggle.value = true;
        }
        gridRange.grid.Reposition();
    }

    private void DisplayGridServer(List<ServerInfo> iList)
    {
        UIBtnWithValueLabSprHandler[] _list = Utility.UpdateChildCount<UIBtnWithValueLabSprHandler>(gridServer.grid, iList.Count, gridServer.cell);
        ServerInfo _serverInfo = Singleton<UserInfo>.Instance.LastSelectServerInfo;
        for (int i = 0; i < _list.Length; i++)
        {
            ServerInfo _info = iList[i];
            _list[i].handle.cacheValue = _info;
            _list[i].handle.onClick =
            (_iObj) =>
            {
                OnSelectServer(_iObj as ServerInfo);
            };

            Utility.setUILabelText(_list[i].handle.lab1, _info.Name);
            Utility.setUILabelText(_list[i].handle.lab2, ServerInfoUIExtension.GetStatusTextWithColor(_info));
            Utility.SetTexture(_list[i].handle.spr1, ServerInfoUIExtension.GetBtnSpriteID(_info));

            // The last selected server is matched by ServerID, so a new ServerInfo object for the
            // same server still shows as selected.
            _list[i].handle.toggle.value = (_serverInfo != null && _info.ServerID == _serverInfo.ServerID);
        }
        gridServer.grid.Reposition();
        gridServer.scrollView.ResetPosition();
    }

    /// <summary>
    /// Range index 0 yields 0 and 0. Index i yields (i-1)*district+1 to i*district, clamped to
    /// iTotal, so index 3 with 25 servers gives 21 to 25.
    /// </summary>
    private void GetRange(int iIndex, int iTotal, out int iStart, out int iEnd)
    {
        if (iIndex < 1)
        {
            iStart = 0;
            iEnd = 0;
            return;
        }
        iStart = (iIndex - 1) * district + 1;
        iEnd = iIndex * district;
        iEnd = iEnd >= iTotal ? iTotal : iEnd;
    }
    #endregion

    #region Function
    private void TryDisplay()
    {
        // mCurIndex stays -1 until the first request, so only the first open builds the range grid
        // and waits for the reply; later opens just show the panel.
        if (mCurIndex == -1)
        {
            int _tryIndex;
            if (Singleton<UserInfo>.Instance.LastSelectServerInfo == null || Singleton<UserInfo>.Instance.LastSelectServerInfo.isRecommend || Singleton<UserInfo>.Instance.MaxServerNum < district)
            {
                _tryIndex = 0;
            }
            else
            {
                // For example, ServerID 15 with district 10 gives ceil(1.5) = 2, the range 11–20;
                // ServerID 20 also gives 2.
                _tryIndex = Mathf.CeilToInt((float)Singleton<UserInfo>.Instance.LastSelectServerInfo.ServerID / (float)district);
            }
            SendGetServerList(_tryIndex);
            DisplayGridRange(Singleton<UserInfo>.Instance.MaxServerNum, _tryIndex);

            return;
        }

        Display(true);
    }

    private void Display(bool iIsDisplay)
    {
        // Repeated calls with the same flag do not replay the animation.
        if (mIsDisplay == iIsDisplay)
            return;
        mIsDisplay = iIsDisplay;

        anim.Play(iIsDisplay);
    }

    private void SendGetServerList(int iIndex)
    {
        // Clicking the range already requested sends nothing. mCurIndex changes as soon as the
        // request is sent, not when the reply arrives.
        if (iIndex == mCurIndex)
            return;

        int _start;
        int _end;
        GetRange(iIndex, Singleton<UserInfo>.Instance.MaxServerNum, out _start, out _end);
        MsgHandler.doGetServerList(_start, _end);
        mCurIndex = iIndex;
    }

    private void OnGetServerListResult(List<ServerInfo> iList)
    {
        // When anim reads as null, the handler unsubscribes itself and drops the list.
        if (anim == null)
        {
            Singleton<MsgHandler>.Instance.serverListResult -= OnGetServerListResult;
            return;
        }
        DisplayGridServer(iList);
        Display(true);
    }

    private void OnSelectServer(ServerInfo iServerInfo)
    {
        Singleton<UserInfo>.Instance.LastSelectServerInfo = iServerInfo;
        DisplayCurServer();

        Display(false);
    }
    #endregion
}
