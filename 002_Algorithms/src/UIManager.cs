/*
 * Keeps one main view under the UI root, a back stack of earlier main views, and a list of minor
 * views opened on top of it: dialogs, the loading box, notices, the team menu and short messages.
 * Every view is created through LoadView, which uses the eUIView value as an AssetManager asset
 * ID, parents the object and stamps its view field. Switching loads the new view before destroying
 * the old one, then runs the per-call callback and after it onSwitchViewFinishEvent. BackToPreView
 * first closes the nearest enclosing minor view; if there is none, it pops the back stack or falls
 * back to HOME_VIEW. The class also holds data passed between views and a queue of short messages
 * shown one at a time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// UI管理：主畫面的切換與返回，蓋在主畫面上的附屬畫面(訊息盒、Loading、公告、隊伍選單)
/// 畫面依eUIView(AssetTable的ID)載入，放在UI Root下
/// </summary>
public class UIManager : Singleton<UIManager>
{
    public enum eTeamDialogType
    {
        AROUND_CLICK,               // 周圍玩家
        CLICK_SELF_AND_ISLEADER,    // 自己-自己是隊長
        CLICK_OTHER_AND_ISLEADER,   // 別人-自己是隊長
        CLECIK_OTHER_AND_ISMEMBER,  // 別人-自己是隊員
        CLICK_SELF_AND_ISMEMEBER,   // 自己-自己是隊員
    }

    /// <summary>
    /// 隊伍選單的內容
    /// </summary>
    public class TeamDialog
    {
        public GameGuild guild;
        public eTeamDialogType type;
        public Action onFinish;
    }

    /// <summary>
    /// 短訊息
    /// </summary>
    public class MessageShot
    {
        public enum eContentType
        {
            Normal,
            Important,
        }

        public string content;
        public eContentType contentType;
    }

    /// <summary>
    /// 首頁：沒有上一頁時返回這裡
    /// </summary>
    public eUIView HOME_VIEW = eUIView.None;

    /// <summary>
    /// 切換畫面完成(畫面, 是否換了新畫面)
    /// </summary>
    public event Action<UIHandler, bool> onSwitchViewFinishEvent;

    /// <summary>
    /// 按下Esc
    /// </summary>
    public event Action onKeyEscape;

    /// <summary>
    /// The one current main view; it stays null until the first successful switch.
    /// </summary>
    private UIHandler mMainView;
    /// <summary>
    /// Back stack of main views, with the most recent one last; it is cleared whenever HOME_VIEW is
    /// entered.
    /// </summary>
    private List<eUIView> mPreViews = new List<eUIView>();
    /// <summary>
    /// Open minor views; entries whose objects were destroyed elsewhere stay here until
    /// IsMinorOnMainView prunes them.
    /// </summary>
    private List<UIHandler> mMinorViews = new List<UIHandler>();
    /// <summary>
    /// Shared handlers keyed by their exact generic type, created on first request by GetHandler.
    /// </summary>
    private Dictionary<Type, UIHandler> mHandlers = new Dictionary<Type, UIHandler>();

    /// <summary>
    /// A single slot that each params SetCacheObject overwrites as a whole and TakeCacheObject
    /// empties.
    /// </summary>
    private object[] mCacheObject;
    private Dictionary<string, object> mCacheDict = new Dictionary<string, object>();

    /// <summary>
    /// Pending short messages; mMessageShot is the single view that shows them while the queue
    /// drains.
    /// </summary>
    private Queue<MessageShot> mMessageShots = new Queue<MessageShot>();
    private UIMessageShortHandler mMessageShot;
    private UILoadingBoxHandler mLoadingBox;
    private UITown_Global_TeamDialogHandler mTeamDialog;
    /// <summary>
    /// Makes sure OnNoticeResult is subscribed only once for the manager's lifetime.
    /// </summary>
    private bool mIsNoticeListened;

    #region 主畫面
    /// <summary>
    /// 主畫面上是否開著附屬畫面
    /// </summary>
    public bool IsMinorOnMainView
    {
        get
        {
            // Unity's overloaded == reports destroyed objects as null, so pruning first makes
            // Count reflect only live minor views.
            mMinorViews.RemoveAll(_iView => _iView == null);
            return mMinorViews.Count > 0;
        }
    }

    /// <summary>
    /// 切換主畫面，已在該畫面時不重新載入
    /// </summary>
    public void SwitcView(eUIView iView, Action<UIHandler, bool> iOnFinish = null)
    {
        SwitcView(iView, iOnFinish, false);
    }

    /// <summary>
    /// 關閉附屬畫面，或回到上一個主畫面(沒有則回首頁)
    /// </summary>
    public void BackToPreView(UIHandler iHandler)
    {
        // Walks from the handler up through its parents, so a button nested inside a minor view
        // closes that view; the first ancestor found in mMinorViews wins, and only when none is
        // found does the main view go back.
        for (Transform _trans = iHandler.transform; _trans != null; _trans = _trans.parent)
        {
            UIHandler _minor = _trans.GetComponent<UIHandler>();
            if (_minor != null && mMinorViews.Contains(_minor))
            {
                CloseMinorView(_minor);
                return;
            }
        }

        // Pops the latest entry and passes iIsBack=true so the view being left is not pushed
        // again; e.g. stack [A,B] with main view C goes to B and leaves [A].
        if (mPreViews.Count > 0)
        {
            eUIView _view = mPreViews[mPreViews.Count - 1];
            mPreViews.RemoveAt(mPreViews.Count - 1);
            SwitcView(_view, null, true);
        }
        else if (HOME_VIEW != eUIView.None)
        {
            // With an empty stack and HOME_VIEW still None, going back does nothing.
            SwitcView(HOME_VIEW, null, true);
        }
    }

    private void SwitcView(eUIView iView, Action<UIHandler, bool> iOnFinish, bool iIsBack)
    {
        // Asking for the view already shown skips the reload but still reports completion with
        // false.
        if (mMainView != null && mMainView.view == iView)
        {
            OnSwitchViewFinish(mMainView, false, iOnFinish);
            return;
        }

        // Loading first means a failed load leaves the current view and history untouched, and no
        // callbacks fire.
        UIHandler _handler = LoadView<UIHandler>(iView, GameWorld.uiRoot);
        if (_handler == null)
            return;

        if (mMainView != null)
        {
            // Entering home wipes the history; forward switches push the view being left; back
            // switches push nothing.
            if (iView == HOME_VIEW)
                mPreViews.Clear();
            else if (!iIsBack)
                mPreViews.Add(mMainView.view);
            UnityEngine.Object.Destroy(mMainView.gameObject);
        }
        mMainView = _handler;
        OnSwitchViewFinish(_handler, true, iOnFinish);
    }

    private void OnSwitchViewFinish(UIHandler iHandler, bool iIsSwitch, Action<UIHandler, bool> iOnFinish)
    {
        if (iOnFinish != null)
            iOnFinish(iHandler, iIsSwitch);
        if (onSwitchViewFinishEvent != null)
            onSwitchViewFinishEvent(iHandler, iIsSwitch);
    }

    /// <summary>
    /// 在iParent下載入iCount個素材，完成後交給iOnFinish
    /// </summary>
    public void AddSubView<T>(int iAssetID, int iCount, Action<List<T>> iOnFinish, GameObject iParent, bool iIsResetTransform = false) where T : Component
    {
        // Assets that fail to load are skipped, so the list can be shorter than iCount; the
        // callback still runs synchronously, even with an empty list.
        List<T> _list = new List<T>();
        for (int i = 0; i < iCount; i++)
        {
            T _view = LoadAsset<T>(iAssetID, iParent, iIsResetTransform);
            if (_view != null)
                _list.Add(_view);
        }
        if (iOnFinish != null)
            iOnFinish(_list);
    }

    /// <summary>
    /// 共用的資料處理者，沒有就在UI Root下建立
    /// </summary>
    public T GetHandler<T>() where T : UIHandler
    {
        UIHandler _handler;
        // A cached handler whose object was destroyed also counts as missing, so a fresh object
        // named after the type is created and the cache entry is replaced.
        if (!mHandlers.TryGetValue(typeof(T), out _handler) || _handler == null)
        {
            GameObject _go = new GameObject(typeof(T).Name);
            _go.transform.parent = GameWorld.uiRoot.transform;
            _handler = _go.AddComponent<T>();
            mHandlers[typeof(T)] = _handler;
        }
        return (T)_handler;
    }

    public void NotifyKeyEscape()
    {
        if (onKeyEscape != null)
            onKeyEscape();
    }
    #endregion

    #region 畫面間傳遞的資料
    public void SetCacheObject(params object[] iObjects)
    {
        mCacheObject = iObjects;
    }

    public object[] GetCacheObject()
    {
        return mCacheObject;
    }

    /// <summary>
    /// 取出傳給本畫面的資料(第一個，沒有則為null)，之後的畫面不再讀到
    /// </summary>
    public object TakeCacheObject()
    {
        // The slot is cleared before returning, so only the first reader gets the data, and only
        // its first element.
        object[] _objects = mCacheObject;
        mCacheObject = null;
        return _objects == null ? null : _objects[0];
    }

    public void SetCacheObject(string iKey, object iValue)
    {
        mCacheDict[iKey] = iValue;
    }

    /// <summary>
    /// iDefault is returned only when the key was never set; a stored null comes back as null.
    /// </summary>
    public object GetCacheObject(string iKey, object iDefault)
    {
        object _value;
        return mCacheDict.TryGetValue(iKey, out _value) ? _value : iDefault;
    }
    #endregion

    #region 附屬畫面
    public void DisplayMessageDialog(string iContent, string iBtnOkText, KeyCode iBtnOkKeyCode)
    {
        CreateMessageDialog(eUIView.MessageDialog, null, null).Display(iContent, iBtnOkText, iBtnOkKeyCode);
    }

    public void DisplayMessageDialog(eGameText iContent, Action iOnConfirm, Action iOnCancel, eGameText iBtnConfirmText, eGameText iBtnCancelText, W2Input _iInput1, W2Input _iInput2)
    {
        CreateMessageDialog(eUIView.MessageDialog, null, null).Display(iContent, iOnConfirm, iOnCancel, iBtnConfirmText, iBtnCancelText, _iInput1, _iInput2);
    }

    public void DisplayMessageDialog(string iContent, Action iOnConfirm, Action iOnCancel, string iBtnConfirmText, string iBtnCancelText, GameObject iParent)
    {
        CreateMessageDialog(eUIView.MessageDialog, iParent, null).Display(iContent, iOnConfirm, iOnCancel, iBtnConfirmText, iBtnCancelText);
    }

    /// <summary>
    /// VIP等級不足的提示，關閉時呼叫iOnClose
    /// </summary>
    public void DisplayVipBox(string iContent, Action iOnClose = null)
    {
        CreateMessageDialog(eUIView.VipBoxInfo, null, iOnClose).Display(iContent);
    }

    /// <summary>
    /// Assigning onCloseEvent replaces any earlier handler; on close the dialog is unregistered and
    /// destroyed first, then the caller's callback runs.
    /// </summary>
    private UIMessageDialogHandler CreateMessageDialog(eUIView iView, GameObject iParent, Action iOnClose)
    {
        UIMessageDialogHandler _dialog = DisplayMinorView<UIMessageDialogHandler>(iView, iParent);
        _dialog.onCloseEvent = () =>
        {
            CloseMinorView(_dialog);
            if (iOnClose != null)
                iOnClose();
        };
        return _dialog;
    }

    /// <summary>
    /// 短訊息，依序顯示
    /// </summary>
    public void DisplayMessageShot(string iContent, MessageShot.eContentType iContentType = MessageShot.eContentType.Normal)
    {
        // Display starts only when no message view exists; otherwise the running view's close
        // chain reaches the new item later.
        mMessageShots.Enqueue(new MessageShot { content = iContent, contentType = iContentType });
        if (mMessageShot == null)
            DisplayNextMessageShot();
    }

    /// <summary>
    /// Runs once directly and then after every close of the message view; an empty queue destroys
    /// the view and clears the field, so the next message builds a fresh view with one
    /// subscription.
    /// </summary>
    private void DisplayNextMessageShot()
    {
        if (mMessageShots.Count == 0)
        {
            if (mMessageShot != null)
                UnityEngine.Object.Destroy(mMessageShot.gameObject);
            mMessageShot = null;
            return;
        }

        if (mMessageShot == null)
        {
            mMessageShot = LoadView<UIMessageShortHandler>(eUIView.MessageShot, GameWorld.uiRoot);
            // If the load fails, queued messages stay and the field stays null, so the next
            // DisplayMessageShot tries again.
            if (mMessageShot == null)
                return;
            mMessageShot.onCloseEvent += DisplayNextMessageShot;
        }
        MessageShot _shot = mMessageShots.Dequeue();
        mMessageShot.Display(_shot.content, _shot.contentType);
    }

    public void DisplayLodingBox()
    {
        // At most one loading box exists; repeated calls do nothing until CloseLoadingBox runs.
        if (mLoadingBox == null)
            mLoadingBox = DisplayMinorView<UILoadingBoxHandler>(eUIView.New_Box_Loading, null);
    }

    public void CloseLoadingBox()
    {
        if (mLoadingBox != null)
            CloseMinorView(mLoadingBox);
        // The field is cleared even when the box was already destroyed, so the next
        // DisplayLodingBox creates a new one.
        mLoadingBox = null;
    }

    /// <summary>
    /// 向公告伺服器要公告，有公告時顯示
    /// iIsMust：主動查看(顯示Loading，失敗時也提示)
    /// </summary>
    public void DisplayNotice(bool iIsMust)
    {
        if (!mIsNoticeListened)
        {
            Singleton<AddNewAction>.Instance.NotifyNoticeResult += OnNoticeResult;
            mIsNoticeListened = true;
        }
        // Only the forced request shows the loading box; OnNoticeResult opens a new notice view
        // for each result without closing it.
        if (iIsMust)
            DisplayLodingBox();
        Singleton<AddNewAction>.Instance.SendGetNotice(iIsMust);
    }

    private void OnNoticeResult(string iNotice)
    {
        DisplayMinorView<UINoticeHandler>(eUIView.Box_GameNotice, null).Display(iNotice);
    }

    /// <summary>
    /// 點擊玩家時的隊伍選單，放在iAnchor的位置
    /// </summary>
    public void DisplayTeamDialog(GameGuild iGuild, eTeamDialogType iType, Transform iAnchor)
    {
        // Closing first keeps at most one team menu open; onFinish in the TeamDialog is left
        // unset.
        CloseTeamDialog();
        mTeamDialog = DisplayMinorView<UITown_Global_TeamDialogHandler>(eUIView.Box_Hero_Info, null);
        mTeamDialog.Display(new TeamDialog { guild = iGuild, type = iType }, iAnchor);
    }

    public void CloseTeamDialog()
    {
        if (mTeamDialog != null)
            CloseMinorView(mTeamDialog);
        mTeamDialog = null;
    }

    private T DisplayMinorView<T>(eUIView iView, GameObject iParent) where T : UIHandler
    {
        // A null parent means the UI root; the result is registered so BackToPreView and
        // IsMinorOnMainView can see it.
        T _view = LoadView<T>(iView, iParent == null ? GameWorld.uiRoot : iParent);
        mMinorViews.Add(_view);
        return _view;
    }

    private void CloseMinorView(UIHandler iView)
    {
        // The view is removed from the list before Destroy, which Unity defers to the end of the
        // frame.
        mMinorViews.Remove(iView);
        if (iView != null)
            UnityEngine.Object.Destroy(iView.gameObject);
    }
    #endregion

    #region 圖層
    public string GetLayerName(eLayer iLayer)
    {
        return iLayer.ToString();
    }

    public int GetLayer(eLayer iLayer)
    {
        // The enum member's name must match a layer name; LayerMask.NameToLayer returns -1 when no
        // such layer exists.
        return LayerMask.NameToLayer(GetLayerName(iLayer));
    }
    #endregion

    #region 載入
    private T LoadView<T>(eUIView iView, GameObject iParent) where T : UIHandler
    {
        // Views always get their local transform reset, and their object is renamed after the enum
        // member.
        T _handler = LoadAsset<T>((int)iView, iParent, true);
        if (_handler == null)
            return null;
        _handler.gameObject.name = iView.ToString();
        _handler.view = iView;
        return _handler;
    }

    private T LoadAsset<T>(int iAssetID, GameObject iParent, bool iIsResetTransform) where T : Component
    {
        // Asset IDs missing from the asset table are logged and yield null without acquiring
        // anything.
        if (Singleton<AssetManager>.Instance.GetAssetInfo(iAssetID) == null)
        {
            Debug.LogError("UIManager: no asset " + iAssetID);
            return null;
        }

        GameObject _go = Singleton<AssetManager>.Instance.Acquire(iAssetID);
        T _component = _go == null ? null : _go.GetComponent<T>();
        // An acquired object without the requested component is destroyed, so a failed load leaves
        // nothing behind.
        if (_component == null)
        {
            Debug.LogError("UIManager: asset " + iAssetID + " has no " + typeof(T).Name);
            if (_go != null)
                UnityEngine.Object.Destroy(_go);
            return null;
        }

        Transform _trans = _go.transform;
        _trans.parent = iParent.transform;
        if (iIsResetTransform)
        {
            _trans.localPosition = Vector3.zero;
            _trans.localRotation = Quaternion.identity;
            _trans.localScale = Vector3.one;
        }
        // Only the root object takes the parent's layer; its children keep their own layers.
        _go.layer = iParent.layer;
        return _component;
    }
    #endregion
}
