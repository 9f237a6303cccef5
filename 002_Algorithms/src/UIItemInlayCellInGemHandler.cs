/*
 * One gem cell in the inlay dialog: it shows the gem's icon and stack count, and reports the gem
 * through a callback when its toggle turns on.
 */
using System;
using UnityEngine;

public class UIItemInlayCellInGemHandler : UIHandler
{
    public UIToggle toggle = null;
    public UISprite iconGem = null;
    public UILabel labAmount = null;
    public UITextFormat labAmountFormat = null;

    UITweener[] tween = null;

    ActorItem mCacheGem = null;

    public override void CheckUIObject()
    {
        if (!toggle)
            LogNullField(this, "toggle");

        if (!iconGem)
            LogNullField(this, "iconGem");

        if (!labAmount)
            LogNullField(this, "labAmount");

        if (!labAmountFormat)
            LogNullField(this, "labAmountFormat");
    }

    public Action<ActorItem> OnToggleGem
    {
        set
        {
            // The handler is attached only while the toggle has exactly one onChange entry, so a
            // second assignment adds no extra callback. The callback fires only when the toggle
            // switches on, and it passes the cached gem.
            if (toggle.onChange.Count == 1 && value != null)
                SetEventDelegate(toggle.onChange, () => 
                {
                    if (toggle.value)
                        value(mCacheGem);
                }, eEventDelegateType.Event);
        }
    }

    void Start()
    {
        tween = GetComponentsInChildren<UITweener>(true);
    }

    public void Display(ActorItem iGem)
    {
        // The icon is reloaded only when a different gem is shown; the count is refreshed on every
        // call.
        if (mCacheGem != iGem)
        {
            mCacheGem = iGem;
            SetTexture(iconGem, mCacheGem.GetBagIcon());
        }

        // A stack below 1 shows an empty label. Otherwise the count goes through the first format
        // string, so a stack of 3 displays as that format filled with 3.
        SetText(labAmount, iGem.GetStackNum() < 1 ? string.Empty : string.Format(labAmountFormat.GetFormat(0), iGem.GetStackNum()));
    }

    public void DisableToggle()
    {
        // Allowing "none" first lets the toggle switch off even when it belongs to a toggle group.
        toggle.optionCanBeNone = true;
        toggle.value = false;
    }

    public void ActiveToggle()
    {
        toggle.value = true;
    }
}
