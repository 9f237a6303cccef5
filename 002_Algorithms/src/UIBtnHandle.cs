/*
 * Wraps one button collider and reaches its UIButtonColor and UIToggle through
 * Utility.GetComponent, passing the matching private field along with the collider. Click setters
 * hand the action to Utility.SetOnClick on the collider. Toggle and active setters go through the
 * UIToggle instead, so they depend on that component being found. Subclasses add versions of the
 * same setters that carry a value.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class UIBtnHandle {
    public Collider btn;

    private UIButtonColor mBtnColor;
    private UIToggle mToggle;
    [HideInInspector]
    public System.Collections.Generic.List<EventDelegate> onChangeCache;

    public UIButtonColor btnColor {
        get {
            return Utility.GetComponent<Collider, UIButtonColor>(btn, mBtnColor);
        }
    }

    public UIWidget sprActive {
        get {
            if (toggle == null)
                return null;
            return toggle.activeSprite;
        }
    }

    public UIToggle toggle {
        get {
            return Utility.GetComponent<Collider, UIToggle>(btn, mToggle);
        }
    }

    /// <summary>
    /// With no UIToggle the getter reports false and the setter does nothing.
    /// </summary>
    public bool toggleValue {
        get {
            if (toggle != null)
                return toggle.value;
            return false;
        }
        set {
            if (toggle != null)
                toggle.value = value;
        }
    }

    public Action onClick {
        set {
            Utility.SetOnClick(btn, value);
        }
    }

    public Action onClickEvent {
        set {
            Utility.SetOnClick(btn, value, UIHandler.eEventDelegateType.Event);
        }
    }

    // 若無BtnToggle 則不執行
    public Action<bool> onToggle {
        set {
            // The wrapper reads toggle.value when the callback fires, so the handler gets the
            // value current at that moment, not the one at registration.
            Utility.SetOnToggle(toggle, () => {
                value(toggle.value);
            });
        }
    }

    // 若無BtnToggle 則不執行
    public Action<bool> onToggleEvent {
        set {
            Utility.SetOnToggle(toggle, () => {
                value(toggle.value);
            }, UIHandler.eEventDelegateType.Event);
        }
    }

    // 若無BtnToggle 則不執行
    public Action onActive {
        set {
            Utility.SetOnActive(toggle, value);
        }
    }

    // 若無BtnToggle 則不執行
    public Action onActiveEvent {
        set {
            Utility.SetOnActive(toggle, value, UIHandler.eEventDelegateType.Event);
        }
    }

    /// <summary>
    /// Zero until CacheOnChange has run with a toggle present.
    /// </summary>
    public int onChangeCacheCount {
        get {
            if (onChangeCache == null)
                return 0;
            return onChangeCache.Count;
        }
    }

    /// <summary>
    /// Copies the toggle's onChange delegates into a new list, so later edits to toggle.onChange
    /// leave this snapshot as it was; without a toggle, any earlier snapshot is kept.
    /// </summary>
    public void CacheOnChange() {
        if (toggle == null)
            return;
        onChangeCache = new List<EventDelegate>();
        onChangeCache.AddRange(toggle.onChange);
    }
}
