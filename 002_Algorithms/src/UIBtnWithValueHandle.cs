/*
 * Generic base for buttons that carry a value. Each setter hands the button's collider or UIToggle
 * to Utility together with a closure that passes cacheValue, read at event time, to the caller's
 * action. The properties reuse UIBtnHandle's names with new delegate types and hide them, so code
 * holding a UIBtnHandle reference still reaches the parameterless versions.
 */
using UnityEngine;
using System;

public abstract class UIBtnWithValueHandle<T> : UIBtnHandle {
    /// <summary>
    /// Set this before the event fires; closures read it on every call, not when the handler is
    /// assigned.
    /// </summary>
    public T cacheValue;

    public Action<T> onClick {
        set {
            if (value == null)
                Utility.SetOnClick(btn, null);
            else
                Utility.SetOnClick(btn, () => {
                    value(cacheValue);
                });
        }
    }

    public Action<T> onClickEvent {
        set {
            if (value == null)
                Utility.SetOnClick(btn, null, UIHandler.eEventDelegateType.Event);
            else
                Utility.SetOnClick(btn, () => {
                    value(cacheValue);
                }, UIHandler.eEventDelegateType.Event);
        }
    }

    // 若無BtnToggle 則不執行
    public Action<T, bool> onToggle {
        set {
            if (value == null)
                Utility.SetOnToggle(toggle, null);
            else
                Utility.SetOnToggle(toggle, () => {
                    // toggle.value is read at callback time, so the bool is the toggle state at
                    // that moment.
                    value(cacheValue, toggle.value);
                });
        }
    }

    // 若無BtnToggle 則不執行
    public Action<T, bool> onToggleEvent {
        set {
            if (value == null)
                Utility.SetOnToggle(toggle, null, UIHandler.eEventDelegateType.Event);
            else
                Utility.SetOnToggle(toggle, () => {
                    value(cacheValue, toggle.value);
                }, UIHandler.eEventDelegateType.Event);
        }
    }

    // 若無BtnToggle 則不執行
    public Action<T> onActive {
        set {
            if (value == null)
                Utility.SetOnActive(toggle, null);
            else
                Utility.SetOnActive(toggle, () => {
                    value(cacheValue);
                });
        }
    }

    // 若無BtnToggle 則不執行
    public Action<T> onActiveEvent {
        set {
            if (value == null)
                Utility.SetOnActive(toggle, null, UIHandler.eEventDelegateType.Event);
            else
                Utility.SetOnActive(toggle, () => {
                    value(cacheValue);
                }, UIHandler.eEventDelegateType.Event);
        }
    }
}
