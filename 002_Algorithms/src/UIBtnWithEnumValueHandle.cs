/*
 * Extends the value-carrying button handle with an int-backed enum tag, so one handler can serve
 * several buttons and tell them apart by enumValue plus cacheValue. Each setter either passes null
 * straight to Utility or wraps the action in a closure. That closure reads enumValue and
 * cacheValue when the event fires, so changing either after wiring changes what later events
 * deliver.
 */
using UnityEngine;
using System;

public abstract class UIBtnWithEnumValueHandle<T1, T2> : UIBtnWithValueHandle<T2> where T1 : struct   {
    public int enumIndex = 0;

    public T1 enumValue {
        get {
            // Boxing and then unboxing works only when T1 is int or an enum whose underlying type
            // is int; any other struct throws InvalidCastException. Example: enumIndex 2 yields
            // the enum value 2, whether or not a member is declared with that value.
            return (T1)(object)enumIndex;
        }
        set {
            enumIndex = (int)(object)value;
        }
    }

    public Action<T1, T2> onClickWithEnum {
        set {
            if (value == null)
                Utility.SetOnClick(btn, null);
            else
                Utility.SetOnClick(btn, () => {
                    value(enumValue, cacheValue);
                });
        }
    }

    public Action<T1, T2> onClickEventWithEnum {
        set {
            if (value == null)
                Utility.SetOnClick(btn, null, UIHandler.eEventDelegateType.Event);
            else
                Utility.SetOnClick(btn, () => {
                    value(enumValue, cacheValue);
                }, UIHandler.eEventDelegateType.Event);
        }
    }

    // 若無BtnToggle 則不執行
    public Action<T1, T2, bool> onToggleWithEnum {
        set {
            // Null reaches Utility.SetOnToggle as null rather than wrapped inside a closure that
            // would call a null action.
            if (value == null)
                Utility.SetOnToggle(toggle, null);
            else
                Utility.SetOnToggle(toggle, () => {
                    value(enumValue, cacheValue, toggle.value);
                });
        }
    }

    // 若無BtnToggle 則不執行
    public Action<T1, T2, bool> onToggleEventWithEnum {
        set {
            if (value == null)
                Utility.SetOnToggle(toggle, null, UIHandler.eEventDelegateType.Event);
            else
                Utility.SetOnToggle(toggle, () => {
                    value(enumValue, cacheValue, toggle.value);
                }, UIHandler.eEventDelegateType.Event);
        }
    }

    // 若無BtnToggle 則不執行
    public Action<T1, T2> onActiveWithEnum {
        set {
            if (value == null)
                Utility.SetOnActive(toggle, null);
            else
                Utility.SetOnActive(toggle, () => {
                    value(enumValue, cacheValue);
                });
        }
    }

    // 若無BtnToggle 則不執行
    public Action<T1, T2> onActiveEventWithEnum {
        set {
            if (value == null)
                Utility.SetOnActive(toggle, null, UIHandler.eEventDelegateType.Event);
            else
                Utility.SetOnActive(toggle, () => {
                    value(enumValue, cacheValue);
                }, UIHandler.eEventDelegateType.Event);
        }
    }
}
