/*
 * Item icon views for NGUI: a toggle cell that shows an ActorItem or a ComposeData's item, a
 * serializable button handle that draws an item through an ItemIconAdapter with an optional label,
 * a grid that fills one button per item, and a battle panel that maps equipment slots to buttons.
 * Each view keeps the last object it showed and compares by reference, so it redraws only when a
 * different instance arrives. Click and toggle callbacks are stored on each cell and read when
 * they fire, so they report whatever the cell shows at that moment.
 */
using System;


public class UIItemIconHandler : UIHandler
{
    public UIToggle toggle;
    public UISprite iconItem;
    public UISprite iconItemBg;
    public UISprite iconItemActive;
    public UILabel labText;
    public UISprite iconIsEquip;
    public UISprite iconIsState;

    /// <summary>
    /// Last object passed to Display, either an ActorItem or a ComposeData; the callback registered
    /// by OnToggleDelegate reads it each time the toggle changes.
    /// </summary>
    private object mCacheItem;

    public void OnToggleDelegate<T>(System.Action<T, bool> iDelegate)
    {
        // A delegate is registered only while onChange is empty, so later calls on the same cell
        // are ignored and a null delegate adds nothing.
        if (this.toggle.onChange.Count == 0 && iDelegate != null)
        {
            this.SetEventDelegate(this.toggle.onChange, () =>
            {
                // The type check runs when the toggle fires: with T as ActorItem, a cell that is
                // showing a ComposeData skips the callback.
                if (this.mCacheItem is T)
                {
                    iDelegate((T)this.mCacheItem, this.toggle.value);
                }
            }, eEventDelegateType.Delegate);
        }
    }

    public void Display(object iItem)
    {
        // Dispatches on the runtime type; any other object, including null, changes nothing.
        if (iItem is ActorItem)
        {
            this.Display((ActorItem)iItem);
            return;
        }
        if (iItem is ComposeData)
        {
            this.Display((ComposeData)iItem);
            return;
        }
    }

    public void Display(ActorItem iItem)
    {
        // Reference comparison: passing the same instance again does not redraw, even if its data
        // has changed.
        if (this.mCacheItem != iItem)
        {
            this.mCacheItem = iItem;
            this.DisplayIcon(iItem);
        }
    }

    public void Display(ComposeData iComposeData)
    {
        if (this.mCacheItem != iComposeData)
        {
            // The ComposeData itself is cached for the toggle callback, but the icon is drawn from
            // its ComposeItem.
            this.mCacheItem = iComposeData;
            this.DisplayIcon(iComposeData.ComposeItem);
        }
    }

    private void DisplayIcon(ActorItem iItem)
    {
        SetTexture(this.iconItem, iItem.GetBagIcon());
        SetTexture(this.iconItemBg, iItem.GetBagIconBgSpriteID());
        // The grade color index is 1 while the toggle is on and 0 otherwise, and it is read only
        // when the icon is drawn.
        this.iconItemActive.color = iItem.GetGradeSpriteColor((byte)(this.toggle.value ? 1 : 0));
        if (this.iconIsEquip != null)
        {
            // The equip marker is optional and shown only for items whose site is the role
            // position.
            this.iconIsEquip.gameObject.SetActive(iItem.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_ROLE);
        }
    }

    private void DisplayValue()
    {
    }

    public void DisableToggle()
    {
        // optionCanBeNone is set before clearing so that the toggle can go false while it belongs
        // to a group; the flag stays true afterwards.
        this.toggle.optionCanBeNone = true;
        this.toggle.value = false;
    }

    public void ActiveToggle()
    {
        this.toggle.value = true;
    }

    public void SetToggleGroup(int iGroup)
    {
        // Group 0 leaves the toggle independent; a nonzero group makes it exclusive with other
        // toggles that share that number.
        this.toggle.group = iGroup;
    }
}

/// <summary>
/// UIItemIconHandler (物品圖示)
/// </summary>
[UnityEngine.AddComponentMenu("UIHandler/物品/UIItemIconHandler (物品圖示)")]
public class UIItemIconHandler2 : UIBtnHandler<UIItemIconHandle> { }
[System.Serializable]
public class UIItemIconHandle:UIBtnWithEnumValueHandle<e_type_item_sort, ItemIconAdapter>
{
    public enum eLabMode
    {
        NoText,
        Name,
        NameAndAmount,
        Lv,
    }

    public UIItemIconHandle.eLabMode enumLabMode;

    public UISprite   sprBg;
    public UISprite   sprIcon;
    public UILabel lab;
    public UISprite sprMask;
    public UISprite sprState;

    public UnityEngine.GameObject goIcon;
    public UnityEngine.GameObject goNull;

    /// <summary>
    /// Lazily creates the adapter in the inherited cacheValue, so reads through this property never
    /// return null.
    /// </summary>
    private ItemIconAdapter mAdapter
    {
        get
        {
            if (this.cacheValue == null)
            {
                cacheValue = new ItemIconAdapter();
            }
            return cacheValue;
        }
        set
        {
            this.cacheValue = value;
        }
    }

    public void Display( ActorItem iItem)
    {
        // Only a different item redraws the icon; the label below is refreshed on every call.
        if (this.mAdapter.actorItem != iItem)
        {
            //set cache
            this.mAdapter.obj = iItem;
            DisplayIcon();
            if (this.goIcon != null)
            {
                this.goIcon.SetActive( this.mAdapter.actorItem != null);
            }
        }
        DisplayLabel();
    }

    private void DisplayIcon()
    {
        // A null item hides goIcon and shows goNull; the background and grade colors are applied
        // in both branches.
        if (this.mAdapter.actorItem != null)
        {
            if (this.goIcon != null)
            {
                this.goIcon.SetActive(true);
            }
            if (this.goNull != null)
            {
                this.goNull.SetActive(false);
            }
            Utility.SetTexture(this.sprIcon, this.mAdapter.GetBagIcon.Invoke(), null, false);
        }
        else
        {
            if (this.goIcon != null)
            {
                this.goIcon.SetActive(false);
            }
            if (this.goNull != null)
            {
                this.goNull.SetActive(true);
            }
        }
        Utility.SetTexture(this.sprBg, this.mAdapter.GetBagIconBgSpriteID.Invoke(), null, false);
        Utility.SetColor(this.btnColor, mAdapter.GetGradeSpriteColor.Invoke(), false);
        Utility.SetColor(this.sprActive, mAdapter.GetGradeSpriteColor.Invoke(), false);
    }

    private void DisplayLabel()
    {
        if (this.mAdapter.actorItem == null)
        {
            Utility.setUILabelText(this.lab, string.Empty, false);
            return;
        }
        // Only Name mode writes the label; NoText, NameAndAmount and Lv leave it as it was.
        switch (this.enumLabMode)
        {
            case UIItemIconHandle.eLabMode.Name:
                Utility.setUILabelText(this.lab, this.mAdapter.GetName.Invoke(), false);
                break;
        }
    }
}

[System.Serializable]
public class UIItemIconGridHandle:UIGridHandle<UIItemIconHandler2>
{
    public void Display(System.Collections.Generic.List<ActorItem> iItemList) 
    {
        // Resizes the grid's children to the list length, e.g. 3 items give 3 cells, and the loop
        // indexes the list by the returned cells.
        var list = Utility.UpdateChildCount<UIItemIconHandler2>(this.grid, iItemList.Count, this.cell);
        for (int i = 0; i < list.Length; i++)
        {
            // Each cell is reset to unchecked and given the grid's shared onClick before its item
            // is drawn.
            list[i].handle.toggleValue = false;
            list[i].handle.onClick = this.onClick;
            list[i].handle.Display(iItemList[i]);
        }
        // Reposition lays the cells out again, and the optional scroll view is moved back to its
        // start.
        this.grid.Reposition();
        if (this.scrollView != null)
        {
            this.scrollView.ResetPosition();
        }
    }
    public System.Action<ItemIconAdapter> onClick;
}


public class UIItemIconBattleHandle
{
    public System.Collections.Generic.Dictionary<e_type_item_sort, UIItemIconHandler2> dict;
    public UIItemIconBattleHandle(UnityEngine.GameObject iParent)
    {
        // Collects the handlers under iParent, keyed by each handle's enumValue, so each slot type
        // maps to one button.
        this.dict = Utility.GetHandlers<e_type_item_sort, UIItemIconHandler2>(iParent,
            (_iHandler) => { return _iHandler.handle.enumValue; });
    }

    public void Display(GameHero iHero)
    {
        foreach (var item in this.dict)
        {
            // Each button is filled with the hero's equipment for its own slot, one lookup per
            // dictionary entry.
            ActorItem equipItem = iHero.GetEquipItem(item.Value.handle.enumValue);
            item.Value.handle.Display(equipItem);
        }
    }

    public System.Action<e_type_item_sort, ItemIconAdapter> onClickWithEnum
    {
        set
        {
            // Write-only: the same callback is pushed into every handler the constructor
            // collected.
            foreach (var item in this.dict)
            {
                item.Value.handle.onClickWithEnum = value;
            }
        }
    }
}
