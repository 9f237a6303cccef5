/*
 * Inlay dialog. It shows the target item, its current inlaid gem, the inlay info and a list of the
 * guild's gems that are not placed on a role, and it remembers which gem the player toggled.
 * Display(item) caches the item and refreshes the dialog; the gem list's toggle callback stores
 * mSelectedGem, which the main screen reads through SelectedGem when its inlay button is pressed.
 * TryOpenDialog is a flag the main screen sets before opening, and Disable clears it together with
 * the selected gem. Inlay and replace results redraw the dialog while it is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIItemInlayDialogHandler : UIHandler
{
    public BoxCollider                     btnClose             = null;
    public BoxCollider                     btnInlay             = null;
    public UISprite                        iconItem             = null;
    public UISprite                        iconItemBg           = null;
    public UISprite                        iconGem              = null;
    public UILabel                         labName              = null;
    public UILabel                         labInfo              = null;
    public UITextFormat                    labInfoFormat        = null;
    public UILabel                         labCost              = null;
    public UITextFormat                    labCostFormat        = null;
    public UIItemInlayScrollViewByGemHandler UIScrollViewHandler  = null;
    public UISprite                        bg                   = null;

    ActorItem mCacheItem    = null;
    ActorItem mSelectedGem  = null;
    /// <summary>
    /// Set by the main screen while it waits to open this dialog; Disable clears it.
    /// </summary>
    bool mTryOpenDialog = false;

    public override void CheckUIObject()
    {
        if (!btnClose)
            LogNullField(this, "btnClose");

        if (!btnInlay)
            LogNullField(this, "btnInlay");

        if (!iconItem)
            LogNullField(this, "iconItem");

        if (!iconItemBg)
            LogNullField(this, "iconItemBg");

        if (!iconGem)
            LogNullField(this, "iconGem");

        if (!labName)
            LogNullField(this, "labName");

        if (!labInfo)
            LogNullField(this, "labInfo");

        if (!labInfoFormat)
            LogNullField(this, "labInfoFormat");

        if (!labCost)
            LogNullField(this, "labCost");

        if (!labCostFormat)
            LogNullField(this, "labCostFormat");

        if (!UIScrollViewHandler)
            LogNullField(this, "UIScrollViewHandler");

        if (!bg)
            LogNullField(this, "bg");
    }

    public ActorItem CacheItem { get { return mCacheItem; } }

    public ActorItem SelectedGem { get { return mSelectedGem; } }

    public bool TryOpenDialog { get { return mTryOpenDialog; } set { mTryOpenDialog = value; } }

    public Action OnClickBtnInlay
    {
        set
        {
            if (value == null)
                return;

            SetOnClick(btnInlay, value, eEventDelegateType.Delegate);
        }
    }

    void Start()
    {
        // Inlay results and replace results both refresh the open dialog through the same handler.
        Singleton<MsgHandler>.Instance.ItemInlayResult += OnInlayItemFinish;
        Singleton<MsgHandler>.Instance.ItemInlayReplaceResult += OnInlayItemFinish;

        SetOnClick(btnClose, Disable, eEventDelegateType.Delegate);

        // The gem list's toggle group is set up before its callback is assigned.
        UIScrollViewHandler.InitToggleGroup();
        UIScrollViewHandler.OnToggleGem = OnToggleGem;

        Disable();
    }

    private void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.ItemInlayResult         -= OnInlayItemFinish;
        Singleton<MsgHandler>.Instance.ItemInlayReplaceResult  -= OnInlayItemFinish;
    }

    private void Disable()
    {
        // Closing forgets the selected gem and the pending-open flag, so the next opening starts
        // with no gem chosen.
        mSelectedGem = null;
        mTryOpenDialog = false;

        gameObject.SetActive(false);
    }

    public void Display(ActorItem iItem)
    {
        // An item that IsNull reports on is ignored, and the dialog is not shown.
        if (IsNull(iItem))
            return;

        // Icon, background and name are set only when the item changes; the parameterless Display
        // refreshes everything else on every call.
        if (mCacheItem != iItem)
        {
            mCacheItem = iItem;

            SetTexture(iconItem, mCacheItem.GetBagIcon());
            SetTexture(iconItemBg, mCacheItem.GetBagIconBgSpriteID());
            SetText(labName, mCacheItem.GetName());
        }

        Display();
    }

    private void Display()
    {
        int iIconID = mCacheItem.GetInlayIcon();
        // The gem icon is shown only for a positive inlay icon ID; an ID of 0 or less hides it.
        iconGem.gameObject.SetActive(iIconID > 0);
        if (iIconID > 0)
            SetTexture(iconGem, mCacheItem.GetInlayIcon());

        SetText(labCost, "?");
        SetText(labInfo, mCacheItem.GetDoInlayInfo());

        UIScrollViewHandler.Display(GetGemList());

        // After the gem list is rebuilt, a selected gem that is no longer in it is cleared and the
        // list's toggles are turned off.
        if (!UIScrollViewHandler.IsContain(mSelectedGem))
        {
            mSelectedGem = null;
            UIScrollViewHandler.DisableToggle();
        }

        gameObject.SetActive(true);
    }

    private ActorItem[] GetGemList()
    {
        List<ActorItem> iItemList = new List<ActorItem>();

        // Collects every non-null gem in the guild's item list whose site is not
        // ITEM_POS_TYPE_ROLE.
        foreach(var kvp in GameWorld.MyGuild.ItemList)
        {
            var _Item = kvp.Value;
            if (_Item == null)
                continue;

            if (_Item.GetItemType() != e_type_item.ITEM_gem)
                continue;

            if (_Item.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_ROLE)
                continue;

            iItemList.Add(_Item);
        }

        return iItemList.ToArray();
    }

    private void OnToggleGem(ActorItem iGem)
    {
        mSelectedGem = iGem;
        // Once a gem is chosen, the group can no longer be switched back to none.
        UIScrollViewHandler.OptionCanBeNone = false;

        SetTexture(iconGem, mSelectedGem.GetBagIcon());
        SetText(labCost, "?");
        SetText(labInfo, mCacheItem.GetDoInlayInfo());

        // The chosen gem's icon is shown even if the item had no inlay icon before.
        iconGem.gameObject.SetActive(true);
    }

    private void OnInlayItemFinish()
    {
        // Results that arrive while the dialog is hidden, or before any item was shown, are
        // ignored.
        if (!gameObject.activeSelf || mCacheItem == null)
            return;

        Display();
    }
}
