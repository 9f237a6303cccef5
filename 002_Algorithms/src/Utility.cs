/*
 * Stateless helpers used across UI and game code: bit masks, time, clamped sums and parsing, NGUI
 * color strings, reward icon lists, child lookup, resizing cell pools, swapping asset-backed
 * objects, batch audio loading, and null-tolerant setters for NGUI widgets and callbacks. Most UI
 * setters return quietly, with an optional warning, when their target is null, so callers can pass
 * unassigned inspector fields.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 共用工具：位元、时间、字串、查找子物件、UI元件设定
/// </summary>
public static class Utility
{
    #region Bit

    public static bool IsBit(int iValue, int iBit)
    {
        // iBit is a mask, and the result is true if any of its bits is set: IsBit(6,3) is true
        // (0110 & 0011 = 0010), while IsBit(6,9) is false.
        return (iValue & iBit) != 0;
    }

    public static void SetBit(ref int iValue, int iBit, bool iOn = true)
    {
        // Sets or clears every bit of the mask: SetBit(ref 5, 2) gives 7, and with iOn=false 7
        // becomes 5 again.
        if (iOn)
            iValue |= iBit;
        else
            iValue &= ~iBit;
    }

    #endregion

    #region Value & Text

    /// <summary>
    /// 现在时间(毫秒)
    /// </summary>
    public static long CurrentTimeMillis
    {
        // Milliseconds since the Unix epoch, in UTC.
        get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
    }

    /// <summary>
    /// 相加后限制在[iMin, iMax]
    /// </summary>
    public static int SumValue(int iValue, int iAdd, int iMin, int iMax)
    {
        // The sum is done in long so it cannot wrap: SumValue(int.MaxValue, 1, 0, 100) gives 100,
        // and SumValue(5, -10, 0, 100) gives 0.
        long _sum = (long)iValue + iAdd;
        if (_sum < iMin) return iMin;
        if (_sum > iMax) return iMax;
        return (int)_sum;
    }

    public static int parseInt(string iText, int iDefault = 0)
    {
        int _value;
        // Surrounding whitespace is trimmed; null or unparsable text gives iDefault, e.g. " 42 "
        // gives 42 and "4.2" gives iDefault.
        if (iText != null && int.TryParse(iText.Trim(), out _value))
            return _value;
        return iDefault;
    }

    public static bool isNullText(string iText)
    {
        // True for null, empty or whitespace-only text.
        return string.IsNullOrEmpty(iText) || iText.Trim().Length == 0;
    }

    /// <summary>
    /// NGUI颜色字串 [rrggbb]text[-]
    /// </summary>
    public static string makeColorString(string iText, string iHex)
    {
        return string.Format("[{0}]{1}[-]", iHex, iText);
    }

    public static string makeColorString(string iText, int iRGB)
    {
        // Only the low 24 bits are kept and written as six lowercase hex digits, so 0x12FF8800
        // becomes "ff8800" and any alpha byte is dropped.
        return makeColorString(iText, (iRGB & 0xffffff).ToString("x6"));
    }

    public static string makeColorString(StringBuilder iText, string iHex)
    {
        return makeColorString(iText.ToString(), iHex);
    }

    /// <summary>
    /// "rrggbb"(可带#或[]) 转 Color
    /// </summary>
    public static Color HexToColor(string iHex, float iAlpha = 1f)
    {
        // Spaces, '#', '[' and ']' are stripped from both ends and only the first six characters
        // are parsed, so "#ff8800cc" reads as ff8800.
        string _hex = (iHex ?? string.Empty).Trim().Trim('#', '[', ']');
        int _rgb;
        if (_hex.Length < 6 || !int.TryParse(_hex.Substring(0, 6), System.Globalization.NumberStyles.HexNumber, null, out _rgb))
        {
            Debug.LogError("HexToColor: " + iHex);
            // Text that is too short or not hex is logged and gives magenta, which stands out on
            // screen.
            return new Color(1f, 0f, 1f, iAlpha);
        }
        // Each byte is scaled to 0..1, e.g. "ff8800" gives (1, 136/255 ≈ 0.533, 0).
        return new Color(((_rgb >> 16) & 0xff) / 255f, ((_rgb >> 8) & 0xff) / 255f, (_rgb & 0xff) / 255f, iAlpha);
    }

    public static string ToString(byte[] iData)
    {
        return Encoding.UTF8.GetString(iData);
    }

    public static string GetIntArrayStr(int[] iArray)
    {
        if (iArray == null)
            return "null";
        // e.g. {1,2,3} gives "[1,2,3]".
        return "[" + string.Join(",", iArray) + "]";
    }

    public static string GetActorItemListStr(List<ActorItem> iList)
    {
        if (iList == null)
            return "null";
        StringBuilder _sb = new StringBuilder("[");
        for (int i = 0; i < iList.Count; i++)
        {
            if (i > 0)
                _sb.Append(",");
            // Each item is written with its own ToString, separated by commas.
            _sb.Append(iList[i]);
        }
        return _sb.Append("]").ToString();
    }

    /// <summary>
    /// 用UITextFormat的第iIndex个格式组字串；没有该格式时照列参数
    /// </summary>
    public static string GetText(int iIndex, UITextFormat iFormat, params object[] iArgs)
    {
        // With no format component or an index outside formats, the arguments are joined with
        // spaces, e.g. (1, "a") gives "1 a".
        if (iFormat == null || iFormat.formats.IsArrayOut(iIndex))
            return string.Join(" ", iArgs);
        return string.Format(iFormat.GetFormat(iIndex), iArgs);
    }

    public static bool IsArrayOut<T>(this T[] iArray, int iIndex)
    {
        // True when the index is negative or at or past the length.
        return iIndex < 0 || iIndex >= iArray.Length;
    }

    public static void LinkTwoList<T>(List<T> iTo, List<T> iFrom)
    {
        // A null source list adds nothing.
        if (iFrom != null)
            iTo.AddRange(iFrom);
    }

    #endregion

    #region XML

    public static string Attribute(XMLNode iNode, string iName)
    {
        return iNode.Attribute(iName);
    }

    public static bool HasAttribute(XMLNode iNode, string iName)
    {
        // An empty attribute value counts as absent.
        return !string.IsNullOrEmpty(iNode.Attribute(iName));
    }

    public static XMLNode SelectSingleNode(XMLNode iNode, string iPath)
    {
        return iNode.SelectSingleNode(iPath);
    }

    #endregion

    #region Game

    /// <summary>
    /// 角色初次加入战斗的指令
    /// </summary>
    public static bool IsBattleStartCmd(Proto_JavaNet.CmdCode iCmd)
    {
        return iCmd == Proto_JavaNet.CmdCode.BATTLE_ENTER_ROOM
            || iCmd == Proto_JavaNet.CmdCode.BATTLE_ENTER_BATTLE
            || iCmd == Proto_JavaNet.CmdCode.BATTLE_ROLE_ENTER;
    }

    public static e_type_money ConverMoneyType(eRewardType iType)
    {
        switch (iType)
        {
            case eRewardType.Money1: return e_type_money.moneyType_money1;
            case eRewardType.Money2: return e_type_money.moneyType_money2;
            case eRewardType.Money3: return e_type_money.moneyType_money3;
            case eRewardType.Elite: return e_type_money.moneyType_elite;
            // Reward types without a money equivalent map to moneyType_none.
            default: return e_type_money.moneyType_none;
        }
    }

    /// <summary>
    /// 奖励清单：英雄、道具，再来各项不为0的数值
    /// </summary>
    public static List<ItemIconAdapter.ItemStruct> GetItemStructList(List<GameHero> iHeroList, List<ActorItem> iItemList, int iMoney1, int iMoney2, int iMoney3, int iElite, int iGuildExp, int iHeroExp, int iManual, int iContribution)
    {
        // Order is heroes, then items, then the amounts in a fixed order; zero amounts are left
        // out and negative ones kept, so money1=0 and money2=50 gives only a Money2 entry after
        // the heroes and items.
        List<ItemIconAdapter.ItemStruct> _list = new List<ItemIconAdapter.ItemStruct>();
        if (iHeroList != null)
            foreach (GameHero _hero in iHeroList)
                _list.Add(new ItemIconAdapter.ItemStruct(_hero));
        if (iItemList != null)
            foreach (ActorItem _item in iItemList)
                _list.Add(new ItemIconAdapter.ItemStruct(_item));
        AddValue(_list, eRewardType.Money1, iMoney1);
        AddValue(_list, eRewardType.Money2, iMoney2);
        AddValue(_list, eRewardType.Money3, iMoney3);
        AddValue(_list, eRewardType.Elite, iElite);
        AddValue(_list, eRewardType.GuildExp, iGuildExp);
        AddValue(_list, eRewardType.HeroExp, iHeroExp);
        AddValue(_list, eRewardType.Manual, iManual);
        AddValue(_list, eRewardType.Contribution, iContribution);
        return _list;
    }

    private static void AddValue(List<ItemIconAdapter.ItemStruct> iList, eRewardType iType, int iValue)
    {
        if (iValue != 0)
            iList.Add(new ItemIconAdapter.ItemStruct(iType, iValue));
    }

    /// <summary>
    /// 自己走向目标，两者半径相接的位置(水平面)
    /// </summary>
    public static Vector3 GetIntersectionByPosition(Vector3 iSelf, float iSelfRadius, Vector3 iTarget, float iTargetRadius)
    {
        // The direction from target to self is flattened, and the result lies at the sum of both
        // radii from the target along it, at the target's height; e.g. self (5,0,0) with radius 1
        // and target at the origin with radius 2 gives (3,0,0).
        Vector3 _dir = iSelf - iTarget;
        _dir.y = 0f;
        // When both stand at almost the same horizontal spot there is no direction, so self is
        // returned unchanged.
        if (_dir.sqrMagnitude < 0.0001f)
            return iSelf;
        return iTarget + _dir.normalized * (iSelfRadius + iTargetRadius);
    }

    #endregion

    #region GameObject

    /// <summary>
    /// 在子孙物件中依名字找
    /// </summary>
    public static Transform FindByName(Transform iParent, string iName)
    {
        if (iParent == null)
            return null;
        // Inactive descendants are searched too and the parent itself is skipped; the first match
        // in GetComponentsInChildren order wins.
        foreach (Transform _child in iParent.GetComponentsInChildren<Transform>(true))
        {
            if (_child != iParent && _child.name == iName)
                return _child;
        }
        // 名字也可以是路径 "a/b"
        return iParent.Find(iName);
    }

    public static GameObject FindChildObject(GameObject iParent, string iName)
    {
        if (iParent == null)
            return null;
        Transform _trans = FindByName(iParent.transform, iName);
        return _trans == null ? null : _trans.gameObject;
    }

    /// <summary>
    /// 取得元件，没有则加上
    /// </summary>
    public static T AddComponent<T>(GameObject iGO) where T : Component
    {
        T _comp = iGO.GetComponent<T>();
        if (_comp == null)
            _comp = iGO.AddComponent<T>();
        return _comp;
    }

    /// <summary>
    /// 有快取用快取，否则从来源物件上取
    /// </summary>
    public static T2 GetComponent<T1, T2>(T1 iSource, T2 iCache) where T1 : Component where T2 : Component
    {
        // A non-null cache always wins; otherwise the component is read from the source, and a
        // null source gives null.
        if (iCache != null)
            return iCache;
        if (iSource == null)
            return null;
        return iSource.GetComponent<T2>();
    }

    public static bool IsNull(object iObj, bool iIsLog = false)
    {
        // The second check catches destroyed Unity objects, which compare equal to null only
        // through Unity's overloaded operator.
        bool _isNull = iObj == null || (iObj is UnityEngine.Object && (UnityEngine.Object)iObj == null);
        if (_isNull && iIsLog)
            Debug.LogWarning("Utility.IsNull: object is null");
        return _isNull;
    }

    /// <summary>
    /// 让iParent下启用的格子数等于iCount：不足由iCell复制，多的隐藏；回传前iCount个
    /// </summary>
    public static GameObject[] UpdateChildCount(this GameObject iParent, int iCount, GameObject iCell)
    {
        Transform _parent = iParent.transform;
        // Cells are cloned from iCell until there are enough children; surplus children are never
        // removed, only deactivated, e.g. 5 children with iCount 3 leaves the first 3 active,
        // hides 2, and returns those 3 in child order.
        while (_parent.childCount < iCount)
            NGUITools.AddChild(iParent, iCell);
        GameObject[] _cells = new GameObject[iCount];
        for (int i = 0; i < _parent.childCount; i++)
        {
            GameObject _child = _parent.GetChild(i).gameObject;
            _child.SetActive(i < iCount);
            if (i < iCount)
                _cells[i] = _child;
        }
        return _cells;
    }

    public static T[] UpdateChildCount<T>(Component iParent, int iCount, T iCell) where T : Component
    {
        GameObject[] _gos = UpdateChildCount(iParent.gameObject, iCount, iCell.gameObject);
        T[] _list = new T[_gos.Length];
        for (int i = 0; i < _gos.Length; i++)
            _list[i] = _gos[i].GetComponent<T>();
        return _list;
    }

    /// <summary>
    /// iParent下所有T2(含未启用)，以iGetKey取得的值为键
    /// </summary>
    public static Dictionary<T1, T2> GetHandlers<T1, T2>(GameObject iParent, Func<T2, T1> iGetKey) where T2 : Component
    {
        Dictionary<T1, T2> _dict = new Dictionary<T1, T2>();
        foreach (T2 _handler in iParent.GetComponentsInChildren<T2>(true))
        {
            T1 _key = iGetKey(_handler);
            // The first handler found for a key is kept, and later ones with the same key are
            // ignored.
            if (!_dict.ContainsKey(_key))
                _dict.Add(_key, _handler);
        }
        return _dict;
    }

    /// <summary>
    /// 同上，只取enumMode为iMode的
    /// </summary>
    public static Dictionary<T1, T2> GetHandlers<T1, T2>(GameObject iParent, Func<T2, UIEnumMode<T1>> iGetKey, eEnumMode iMode) where T2 : Component
    {
        Dictionary<T1, T2> _dict = new Dictionary<T1, T2>();
        foreach (T2 _handler in iParent.GetComponentsInChildren<T2>(true))
        {
            UIEnumMode<T1> _key = iGetKey(_handler);
            // Only entries whose enumMode matches are keyed by their enumValue; for duplicates the
            // first one wins.
            if (_key.enumMode == iMode && !_dict.ContainsKey(_key.enumValue))
                _dict.Add(_key.enumValue, _handler);
        }
        return _dict;
    }

    /// <summary>
    /// 载入素材ID的物件，复制一份放在原物件的父物件下，交给iOnFinish(载入失败为null)
    /// </summary>
    public static void UpdateGameObject(int iAssetID, GameObject iOld, Action<GameObject> iOnFinish)
    {
        // Loading is asynchronous; the loaded asset is copied and placed under the old object's
        // parent, but the old object is kept; OnUpdateGameObjectFinish does the replacement.
        Singleton<AssetManager>.Instance.LoadObject(iAssetID, (_id, _obj, _data) =>
        {
            GameObject _new = _obj == null ? null : UnityEngine.Object.Instantiate(_obj) as GameObject;
            if (_new != null && iOld != null)
                _new.transform.parent = iOld.transform.parent;
            if (iOnFinish != null)
                iOnFinish(_new);
        });
    }

    /// <summary>
    /// 新物件取代旧物件：位置、图层、名字沿用，旧的删掉
    /// </summary>
    public static bool OnUpdateGameObjectFinish(ref GameObject iOld, GameObject iNew, string iName = null)
    {
        // A null new object returns false and leaves the reference alone; the same object returns
        // true and changes nothing.
        if (iNew == null)
            return false;
        if (iOld == iNew)
            return true;
        if (iOld != null)
        {
            Transform _old = iOld.transform, _new = iNew.transform;
            // The new object takes the old one's parent, local transform and layer, including
            // every child's layer, before the old object is destroyed.
            _new.parent = _old.parent;
            _new.localPosition = _old.localPosition;
            _new.localRotation = _old.localRotation;
            _new.localScale = _old.localScale;
            iNew.layer = iOld.layer;
            NGUITools.SetChildLayer(_new, iOld.layer);
            if (string.IsNullOrEmpty(iName))
                iName = iOld.name;
            NGUITools.Destroy(iOld);
        }
        if (!string.IsNullOrEmpty(iName))
            iNew.name = iName;
        // The ref now points at the new object, so callers do not keep a destroyed reference.
        iOld = iNew;
        return true;
    }

    /// <summary>
    /// 载入多个音效，全部完成后交给iOnFinish
    /// </summary>
    public static void LoadAudioClip(List<int> iIDList, Action<Dictionary<int, AudioClip>> iOnFinish)
    {
        Dictionary<int, AudioClip> _dict = new Dictionary<int, AudioClip>();
        // A null or empty list calls back at once with an empty dictionary; otherwise the callback
        // runs once, when the loader flags completion, and loads that are not AudioClips are left
        // out.
        if (iIDList == null || iIDList.Count == 0)
        {
            iOnFinish(_dict);
            return;
        }
        Singleton<AssetManager>.Instance.LoadObject(iIDList, (_id, _obj, _data, _finish) =>
        {
            AudioClip _clip = _obj as AudioClip;
            if (_clip != null)
                _dict[_id] = _clip;
            if (_finish)
                iOnFinish(_dict);
        });
    }

    /// <summary>
    /// Must be run with StartCoroutine; the action runs once after the delay.
    /// </summary>
    public static IEnumerator WaitForSecondsToDoSomething(float iSeconds, Action iAction)
    {
        yield return new WaitForSeconds(iSeconds);
        iAction();
    }

    #endregion

    #region UI

    public static void setUILabelText(this UILabel iLab, string iText, bool iIsLog = true)
    {
        if (iLab == null)
        {
            if (iIsLog)
                Debug.LogWarning("setUILabelText: label is null, text = " + iText);
            return;
        }
        iLab.text = iText;
    }

    public static void setUILabelText(this UILabel iLab, int iValue, bool iIsLog = true)
    {
        setUILabelText(iLab, iValue.ToString(), iIsLog);
    }

    /// <summary>
    /// 每项属性名一行
    /// </summary>
    public static void setUILabelText(this UILabel iLab, List<Power.PowerStruct> iList, bool iIsLog = true)
    {
        StringBuilder _sb = new StringBuilder();
        // Each name goes on its own line, and AppendLine leaves a trailing newline too.
        foreach (Power.PowerStruct _struct in iList)
            _sb.AppendLine(_struct.name);
        setUILabelText(iLab, _sb.ToString(), iIsLog);
    }

    public static void setUIInputText(UIInput iInput, string iText)
    {
        if (iInput != null)
            iInput.value = iText;
    }

    /// <summary>
    /// 依素材ID设定Sprite(素材表中的名字)
    /// </summary>
    public static void SetTexture(UISprite iSprite, int iAssetID, Action iOnFinish = null, bool iIsLog = true)
    {
        if (iSprite == null)
        {
            if (iIsLog)
                Debug.LogWarning("SetTexture: sprite is null, id = " + iAssetID);
            return;
        }
        // The sprite name comes from the asset table's assetName; iOnFinish runs only when the
        // name was set.
        AssetInfo _info = Singleton<AssetManager>.Instance.GetAssetInfo(iAssetID);
        if (_info == null)
        {
            if (iIsLog)
                Debug.LogWarning("SetTexture: no asset " + iAssetID);
            return;
        }
        iSprite.spriteName = _info.assetName;
        if (iOnFinish != null)
            iOnFinish();
    }

    public static void SetColor(UIWidget iWidget, Color iColor, bool iIsLog = true)
    {
        if (iWidget == null)
        {
            if (iIsLog)
                Debug.LogWarning("SetColor: widget is null");
            return;
        }
        iWidget.color = iColor;
    }

    public static void SetColor(UIButtonColor iBtnColor, Color iColor, bool iIsLog = true)
    {
        if (iBtnColor == null)
        {
            if (iIsLog)
                Debug.LogWarning("SetColor: button color is null");
            return;
        }
        // Only the button's resting color changes.
        iBtnColor.defaultColor = iColor;
    }

    /// <summary>
    /// Delegate：取代原有的回呼(null为清除)；Event：加上一个回呼
    /// </summary>
    public static void SetEventDelegate(List<EventDelegate> iList, EventDelegate.Callback iCallback, UIHandler.eEventDelegateType iType = UIHandler.eEventDelegateType.Delegate)
    {
        if (iList == null)
            return;
        // Delegate mode replaces the list's contents, and a null callback clears it; Event mode
        // appends.
        if (iType == UIHandler.eEventDelegateType.Delegate)
            EventDelegate.Set(iList, iCallback);
        else
            EventDelegate.Add(iList, iCallback);
    }

    /// <summary>
    /// 按钮点击(按钮物件上的UIButton.onClick)
    /// </summary>
    public static void SetOnClick(this Collider iBtn, Action iAction, UIHandler.eEventDelegateType iType = UIHandler.eEventDelegateType.Delegate)
    {
        if (iBtn == null)
            return;
        // A UIButton is added when the collider's object has none, so any collider can take
        // clicks.
        UIButton _button = AddComponent<UIButton>(iBtn.gameObject);
        SetEventDelegate(_button.onClick, iAction == null ? null : new EventDelegate.Callback(iAction), iType);
    }

    /// <summary>
    /// Toggle值改变时
    /// </summary>
    public static void SetOnToggle(UIToggle iToggle, Action iAction, UIHandler.eEventDelegateType iType = UIHandler.eEventDelegateType.Delegate)
    {
        if (iToggle == null)
            return;
        // The action fires on every change, both when the toggle turns on and when it turns off.
        SetEventDelegate(iToggle.onChange, iAction == null ? null : new EventDelegate.Callback(iAction), iType);
    }

    /// <summary>
    /// Toggle被选上时
    /// </summary>
    public static void SetOnActive(UIToggle iToggle, Action iAction, UIHandler.eEventDelegateType iType = UIHandler.eEventDelegateType.Delegate)
    {
        if (iToggle == null)
            return;
        EventDelegate.Callback _callback = null;
        if (iAction != null)
            _callback = () =>
            {
                if (iToggle.value)
                    iAction();
            };
        SetEventDelegate(iToggle.onChange, _callback, iType);
    }

    #endregion
}
