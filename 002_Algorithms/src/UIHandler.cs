/*
 * Base class for UI screens. Start runs a one-time pair of setup hooks, and the rest of the class
 * is a toolbox of thin wrappers. These forward to the UI manager, the game text and colour tables
 * and the shared Utility helpers, adding null guards and logging. Subclasses override
 * CheckUIObject to validate Inspector fields and ExtendUI to fetch extra components. DoStart makes
 * both hooks run once, in that order, whether Start triggers them or an earlier explicit call
 * does.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 所有UI畫面的基底：啟動流程、元件設定、切換畫面
/// </summary>
public class UIHandler : MonoBehaviour
{
    /// <summary>
    /// 回呼設定方式
    /// Delegate：取代原有的回呼
    /// Event：加上一個回呼
    /// </summary>
    public enum eEventDelegateType
    {
        Delegate,
        Event,
    }

    /// <summary>
    /// This field is not serialized, so every instance, including copies instantiated from prefabs,
    /// starts uninitialised.
    /// </summary>
    [NonSerialized]
    private bool mIsStarted;

    /// <summary>
    /// 由UIManager開啟時的畫面ID
    /// </summary>
    [NonSerialized]
    public eUIView view = eUIView.None;

    #region 啟動
    private void Start()
    {
        DoStart();
    }

    /// <summary>
    /// 第一次呼叫時做初始化並回傳false，之後回傳true
    /// </summary>
    protected virtual bool DoStart()
    {
        // Returns true on repeat calls, so an overriding DoStart can call base first and skip its
        // own setup when it gets true. The flag is set before the hooks run, so a hook that calls
        // DoStart again does not recurse.
        if (mIsStarted)
            return true;
        mIsStarted = true;

        CheckUIObject();
        ExtendUI();
        return false;
    }

    /// <summary>
    /// 檢查Inspector欄位
    /// </summary>
    public virtual void CheckUIObject()
    {
    }

    /// <summary>
    /// 取得附加元件
    /// </summary>
    protected virtual void ExtendUI()
    {
    }

    public void LogNullField(UnityEngine.Object iObj, string iFieldName)
    {
        // The message reads "<object name>: <field> is null". The name falls back to "null" when
        // the object itself is missing, which Unity's null check also reports for destroyed
        // objects.
        Debug.LogError(string.Format("{0}: {1} is null", iObj == null ? "null" : iObj.name, iFieldName));
    }

    public void LogNullField(string iFieldName)
    {
        LogNullField(this, iFieldName);
    }

    public bool IsNull(object iObj, bool iIsLog = false)
    {
        return Utility.IsNull(iObj, iIsLog);
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }
    #endregion

    #region 畫面
    public void SwitchView(eUIView iView)
    {
        Singleton<UIManager>.Instance.SwitcView(iView);
    }

    public void BackToPreView()
    {
        Singleton<UIManager>.Instance.BackToPreView(this);
    }

    public void DisplayMessageDialog(string iContent, string iBtnOkText = "")
    {
        Singleton<UIManager>.Instance.DisplayMessageDialog(iContent, iBtnOkText, KeyCode.None);
    }

    /// <summary>
    /// 取得共用的資料處理者
    /// </summary>
    public T GetHandler<T>() where T : UIHandler
    {
        return Singleton<UIManager>.Instance.GetHandler<T>();
    }

    /// <summary>
    /// 父物件上的Handler
    /// </summary>
    public T GetParentHandler<T>() where T : Component
    {
        // The search starts at the parent, so a matching component on this object is never
        // returned. GetComponentInParent then checks the parent and its ancestors, and a root
        // object yields null.
        return transform.parent == null ? null : transform.parent.GetComponentInParent<T>();
    }

    public Dictionary<T1, T2> GetHandlers<T1, T2>(GameObject iParent, Func<T2, UIEnumMode<T1>> iGetKey, eEnumMode iMode) where T2 : Component
    {
        return Utility.GetHandlers<T1, T2>(iParent, iGetKey, iMode);
    }

    public T2 GetComponent<T1, T2>(T1 iSource, T2 iCache) where T1 : Component where T2 : Component
    {
        return Utility.GetComponent<T1, T2>(iSource, iCache);
    }

    public T[] UpdateChildCount<T>(Component iParent, int iCount, T iCell) where T : Component
    {
        return Utility.UpdateChildCount<T>(iParent, iCount, iCell);
    }
    #endregion

    #region 文字
    public void SetText(UILabel iLab, string iText, bool iIsLog = true)
    {
        // A call such as SetText(lab, text, false) binds here rather than to the colour-hex
        // overload, because bool matches exactly while the other overload needs boxing to object.
        Utility.setUILabelText(iLab, iText, iIsLog);
    }

    public void SetText(UILabel iLab, object iValue, bool iIsLog = true)
    {
        // A null value shows as an empty label; any other value uses its ToString.
        Utility.setUILabelText(iLab, iValue == null ? string.Empty : iValue.ToString(), iIsLog);
    }

    public void SetText(UILabel iLab, eGameText iText, params object[] iArgs)
    {
        Utility.setUILabelText(iLab, Singleton<GameText>.Instance.GetText(iText, iArgs));
    }

    public void SetText(UILabel iLab, UITextFormat iFormat, params object[] iArgs)
    {
        Utility.setUILabelText(iLab, Utility.GetText(0, iFormat, iArgs));
    }

    public void SetText(UILabel iLab, eColor iColor, object iValue)
    {
        // A hex string followed by an object argument binds to the colour-hex overload below,
        // which wraps the value's text with that colour through makeColorString.
        SetText(iLab, Singleton<GameColor>.Instance.GetColorHex(iColor), iValue);
    }

    public void SetText(UILabel iLab, string iColorHex, object iValue)
    {
        Utility.setUILabelText(iLab, Utility.makeColorString(iValue == null ? string.Empty : iValue.ToString(), iColorHex));
    }

    public void SetText(UILabel iLab, eColor iColor, eGameText iText, params object[] iArgs)
    {
        // The looked-up text is passed as an object, so this call resolves to the eColor overload
        // and the text comes out coloured.
        SetText(iLab, iColor, Singleton<GameText>.Instance.GetText(iText, iArgs));
    }
    #endregion

    #region 元件
    public void SetActive(GameObject iGO, bool iIsActive)
    {
        if (iGO != null)
            iGO.SetActive(iIsActive);
    }

    public void SetActive(Component iComponent, bool iIsActive)
    {
        if (iComponent != null)
            iComponent.gameObject.SetActive(iIsActive);
    }

    public void SetTexture(UISprite iSprite, int iAssetID, Action iOnFinish = null, bool iIsLog = true)
    {
        Utility.SetTexture(iSprite, iAssetID, iOnFinish, iIsLog);
    }

    public void SetColor(UIWidget iWidget, Color iColor, bool iIsLog = true)
    {
        Utility.SetColor(iWidget, iColor, iIsLog);
    }

    public void SetColor(UIWidget iWidget, eColor iColor, float iAlpha = 1f)
    {
        Utility.SetColor(iWidget, Utility.HexToColor(Singleton<GameColor>.Instance.GetColorHex(iColor), iAlpha));
    }

    /// <summary>
    /// 顯示按鍵提示(戰信鴿)，沒有按鍵時隱藏
    /// </summary>
    public void SetKeyCodeUI(W2Input iInput, GameObject iGoKeyCode, UILabel iLabKeyCode)
    {
        string _symbol = iInput == null ? string.Empty : iInput.GetHotkeySymbol();
        // The hint shows only when the gamepad guide setting is on and the input has a non-empty
        // hotkey symbol; a null input counts as having no symbol. The label is written only when
        // the hint is shown.
        bool _isDisplay = SettingManager.IsGamepadGuide && !string.IsNullOrEmpty(_symbol);
        SetActive(iGoKeyCode, _isDisplay);
        if (_isDisplay)
            SetText(iLabKeyCode, _symbol, false);
    }

    /// <summary>
    /// 金錢：金幣(含綁定)、銀幣、金幣、綁定金幣、精華
    /// </summary>
    public void DisplayMoney(UILabel iMoney1_2, UILabel iMoney3, UILabel iMoney1 = null, UILabel iMoney2 = null, UILabel iElite = null)
    {
        GameGuild _guild = GameWorld.MyGuild;
        SetText(iMoney1_2, _guild.Money1_2, false);
        SetText(iMoney3, _guild.Money3, false);
        SetText(iMoney1, _guild.Money1, false);
        SetText(iMoney2, _guild.Money2, false);
        SetText(iElite, _guild.Elite, false);
    }

    public void DisplayMoneyMini(UISprite iSprite, e_type_money iType)
    {
        SetTexture(iSprite, Singleton<GameSprite>.Instance.GetMoneyMiniSpriteID(iType));
    }

    /// <summary>
    /// 進度條用：iValue / iMax，限制在0~1
    /// </summary>
    public float Divide01(int iValue, int iMax)
    {
        // Example: 3 of 4 gives 0.75, 5 of 4 clamps to 1, a negative value clamps to 0, and a
        // maximum of 0 or less returns 0 instead of dividing. The float cast avoids integer
        // division, which would turn 3/4 into 0.
        if (iMax <= 0)
            return 0f;
        return Mathf.Clamp01((float)iValue / iMax);
    }

    public e_type_money ConverMoneyType(eRewardType iType)
    {
        return Utility.ConverMoneyType(iType);
    }

    public RewardAdapter GetRewardAdapter(HeroSearchReward iReward)
    {
        return new RewardAdapter(iReward);
    }

    public RewardAdapter GetRewardAdapter(ExchangeObject iExchangeObject)
    {
        return new RewardAdapter(iExchangeObject);
    }

    public RewardAdapter GetRewardAdapter(List<GameHero> iHeroList, List<ActorItem> iItemList, int iMoney1, int iMoney2, int iMoney3, int iElite, int iExp, int iManual)
    {
        return new RewardAdapter(iHeroList, iItemList, iMoney1, iMoney2, iMoney3, iElite, iExp, iManual);
    }
    #endregion

    #region 事件
    public void SetEventDelegate(List<EventDelegate> iList, EventDelegate.Callback iCallback, eEventDelegateType iType = eEventDelegateType.Delegate)
    {
        Utility.SetEventDelegate(iList, iCallback, iType);
    }

    public void SetOnClick(Collider iBtn, Action iAction, eEventDelegateType iType = eEventDelegateType.Delegate, bool iIsLog = true)
    {
        // A null button is reported when iIsLog is set, but the call is still forwarded to
        // Utility.
        if (iBtn == null && iIsLog)
            Debug.LogWarning("SetOnClick: button is null");
        Utility.SetOnClick(iBtn, iAction, iType);
    }

    public void SetOnToggle(UIToggle iToggle, Action iAction, eEventDelegateType iType = eEventDelegateType.Delegate)
    {
        Utility.SetOnToggle(iToggle, iAction, iType);
    }

    public void SetOnActive(UIToggle iToggle, Action iAction, eEventDelegateType iType = eEventDelegateType.Delegate)
    {
        Utility.SetOnActive(iToggle, iAction, iType);
    }
    #endregion

    #region 物件
    /// <summary>
    /// 載入素材ID的物件取代iOld，完成後交給iOnFinish
    /// </summary>
    public void UpdateGameObject(int iAssetID, GameObject iOld, Action<GameObject> iOnFinish, bool iIsLog = true)
    {
        Utility.UpdateGameObject(iAssetID, iOld, (_iNew) =>
        {
            // A missing asset only logs a warning; the callback still runs and receives null.
            if (_iNew == null && iIsLog)
                Debug.LogWarning("UpdateGameObject: no asset " + iAssetID);
            if (iOnFinish != null)
                iOnFinish(_iNew);
        });
    }

    /// <summary>
    /// 一次更新多個物件(Key:素材ID)，全部完成後交給iOnFinish
    /// </summary>
    public void UpdateGameObjects(Dictionary<int, GameObject> iDict, Action<Dictionary<int, GameObject>> iOnFinish)
    {
        Dictionary<int, GameObject> _result = new Dictionary<int, GameObject>();
        int _count = iDict.Count;
        // With an empty dictionary no load would ever call back, so the empty result is delivered
        // at once.
        if (_count == 0)
        {
            iOnFinish(_result);
            return;
        }
        foreach (KeyValuePair<int, GameObject> _pair in iDict)
        {
            int _id = _pair.Key;
            GameObject _old = _pair.Value;
            UpdateGameObject(_id, _old, (_iNew) =>
            {
                // _old is passed by ref so the finishing helper can swap in the new object;
                // whatever it leaves there is stored for that ID.
                OnUpdateGameObjectFinish(ref _old, _iNew);
                _result[_id] = _old;
                // Loads may finish in any order. iOnFinish fires when the result holds as many
                // keys as the input, that is, after every ID's callback has stored its entry.
                if (_result.Count == _count && iOnFinish != null)
                    iOnFinish(_result);
            });
        }
    }

    public bool OnUpdateGameObjectFinish(ref GameObject iOld, GameObject iNew, string iName = null)
    {
        return Utility.OnUpdateGameObjectFinish(ref iOld, iNew, iName);
    }

    public T AddComponent<T>(GameObject iGO) where T : Component
    {
        return Utility.AddComponent<T>(iGO);
    }

    /// <summary>
    /// iTarget移到iSource的位置、方向與大小
    /// </summary>
    public void SameTransform(Transform iTarget, Transform iSource)
    {
        iTarget.position = iSource.position;
        iTarget.rotation = iSource.rotation;
        // Position and rotation are copied as world values, but scale copies localScale, so sizes
        // match only when both parents carry the same scale.
        iTarget.localScale = iSource.localScale;
    }

    public void WaitToDoSomething(float iSeconds, Action iAction)
    {
        // The coroutine runs on this component, so deactivating or destroying its object stops the
        // wait and the action never runs.
        StartCoroutine(Utility.WaitForSecondsToDoSomething(iSeconds, iAction));
    }
    #endregion
}
