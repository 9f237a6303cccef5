/*
 * Shows one item in the batch-intensify list: icon, background, name, stack amount and intensify
 * info. Display skips a null item and redraws icon, background and name only when a different item
 * arrives. Amount and intensify info are rewritten on every call, so calling Display again after
 * intensifying refreshes them.
 */
using UnityEngine;

public class UIItemIntensifyCellInSelectHandler : UIHandler
{
    public UISprite iconItem;
    public UISprite iconItemBg;
    public UILabel labName;
    public UILabel labAmount;
    public UITextFormat labAmountFormat;
    public UILabel labLv;
    public UITextFormat labLvFormat;

    private ActorItem mCacheItem;

    #region Override
    public override void CheckUIObject()
    {
        if (!iconItem)
        {
            LogNullField(this, "iconItem");
        }

        if (!iconItemBg)
        {
            LogNullField(this, "iconItemBg");
        }

        if (!labName)
        {
            LogNullField(this, "labName");
        }

        if (!labAmount)
        {
            LogNullField(this, "labAmount");
        }

        if (!labAmountFormat)
        {
            LogNullField(this, "labAmountFormat");
        }

        if (!labLv)
        {
            LogNullField(this, "labLv");
        }

        if (!labLvFormat)
        {
            LogNullField(this, "labLvFormat");
        }
    }
    #endregion

    #region Use In Script
    public void Display(ActorItem iItem)
    {
        if (IsNull(iItem))
        {
            return;
        }

        if (mCacheItem != iItem)
        {
            mCacheItem = iItem;

            SetTexture(iconItem, mCacheItem.GetBagIcon());
            SetTexture(iconItemBg, mCacheItem.GetBagIconBgSpriteID());
            SetText(labName, mCacheItem.GetName());
        }

        // Format entry 0 receives the stack count as its single argument; a stack of 3 fills the
        // placeholder with 3.
        SetText(labAmount, string.Format(labAmountFormat.GetFormat(0), mCacheItem.GetStackNum()));
        SetText(labLv, mCacheItem.GetDoIntensifyInfo());
    }
    #endregion
}
