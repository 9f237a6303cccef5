// Stand-in for the NGUI widget kit: UIButtonColor, UIButton, UIToggle, UIInput, UIProgressBar, UISlider, UIScrollBar.
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Color")]
public class UIButtonColor : MonoBehaviour
{
    public enum State { Normal, Hover, Pressed, Disabled }

    // The object whose widget shows the button's color; its own object when not set.
    [System.NonSerialized] public GameObject tweenTarget;
    public Color disabledColor = Color.grey;

    Color mDefaultColor = Color.white;
    bool mDefaultRead;
    State mState = State.Normal;

    protected UIWidget targetWidget
    {
        get { GameObject go = tweenTarget != null ? tweenTarget : gameObject; UIWidget[] w = go.GetComponents<UIWidget>(); return w.Length > 0 ? w[0] : null; }
    }

    // The color of the normal state, read from the widget the first time.
    public Color defaultColor
    {
        get { ReadDefault(); return mDefaultColor; }
        set { mDefaultRead = true; mDefaultColor = value; if (mState == State.Normal) Apply(); }
    }

    public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

    public virtual void SetState(State state, bool instant)
    {
        ReadDefault();
        mState = state;
        Apply();
    }

    void ReadDefault()
    {
        if (mDefaultRead) return;
        mDefaultRead = true;
        UIWidget w = targetWidget;
        if (w != null) mDefaultColor = w.color;
    }

    void Apply()
    {
        UIWidget w = targetWidget;
        if (w != null) w.color = mState == State.Disabled ? disabledColor : mDefaultColor;
    }
}

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    // Enabled while the behaviour and its collider (if any) are enabled.
    public override bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider[] col = GetComponents<Collider>();
            return col.Length == 0 || col[0].enabled;
        }
        set
        {
            Collider[] col = GetComponents<Collider>();
            if (col.Length > 0) col[0].enabled = value;
            else enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }
}

[AddComponentMenu("NGUI/Interaction/Toggle")]
public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> sList = new List<UIToggle>();
    public static UIToggle current;

    public int group;
    public UIWidget activeSprite;
    public bool startsActive;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive;
    bool mStarted;

    public static UIToggle GetActiveToggle(int group)
    {
        foreach (UIToggle t in sList)
            if (t != null && t.group == group && t.value) return t;
        return null;
    }

    // Until Start, setting it only records the starting state; Start then applies it and fires onChange. After that,
    // setting it on fires onChange and turns the other toggles of its group off; a grouped toggle can't be turned off by
    // hand unless optionCanBeNone.
    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted)
            {
                startsActive = value;
                if (activeSprite != null) activeSprite.alpha = value ? 1f : 0f;
                return;
            }
            if (!value && group != 0 && !optionCanBeNone) return;
            Set(value);
        }
    }

    void Start()
    {
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    void Set(bool state)
    {
        if (mIsActive == state) return;
        if (state && group != 0)
            foreach (UIToggle t in sList.ToArray())
                if (t != this && t != null && t.group == group)
                {
                    if (t.mStarted) t.Set(false);
                    else t.startsActive = false;
                }
        mIsActive = state;
        if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
        // Only the outermost change notifies: a change made from within another toggle's onChange fires nothing.
        if (current != null) return;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = null; }
    }

    void OnEnable() { if (!sList.Contains(this)) sList.Add(this); }
    void OnDisable() { sList.Remove(this); }
    void OnClick() { if (enabled) value = !value; }
}

[AddComponentMenu("NGUI/UI/Input Field")]
public class UIInput : MonoBehaviour
{
    public static UIInput current;

    // The label that shows what is typed.
    public UILabel label;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            string v = value ?? "";
            if (mValue == v) return;
            mValue = v;
            if (label != null) label.text = v;
            Notify(onChange);
        }
    }

    public void Submit()
    {
        if (enabled) Notify(onSubmit);
    }

    void Notify(List<EventDelegate> list)
    {
        UIInput prev = current;
        current = this;
        try { EventDelegate.Execute(list); }
        finally { current = prev; }
    }
}

[AddComponentMenu("NGUI/Interaction/Progress Bar")]
public class UIProgressBar : MonoBehaviour
{
    public static UIProgressBar current;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] float mValue = 1f;

    // 0..1; a change fires onChange.
    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            UIProgressBar prev = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = prev; }
        }
    }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UIProgressBar { }
