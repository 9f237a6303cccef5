/*
 * Dialog for intensifying a single item: shows its icon, intensify info, name and price, and
 * offers a normal and a one-key intensify button. The dialog hides itself at Start, Display shows
 * it, and the close button hides it again. The owner can read CacheItem to learn which item is on
 * screen. One callback serves both buttons, told apart by its bool argument.
 */
using UnityEngine;

public class UIItemIntensifyDialogOneHandler : UIHandler
{
    public BoxCollider btnClose;

    public UISprite iconItem;
    public UISprite iconItemBg;
    public UILabel labInfo;
    public UITextFormat labInfoFormat;
    public UILabel labName;
    public UISprite iconArrow;

    public BoxCollider btnIntensify;
    public UILabel labCost;
    public UITextFormat labCostFormat;
    public BoxCollider btnIntensifyOneKey;
    public UILabel labCostOneKey;
    public UITextFormat labCostOneKeyFormat;

    public UISprite bg;

    private ActorItem mCacheItem;
    #region Override
    public override void CheckUIObject()
    {
        if (!btnClose)
        {
            LogNullField(this, "btnClose");
        }

        if (!iconItem)
        {
            LogNullField(this, "iconItem");
        }

        if (!iconItemBg)
        {
            LogNullField(this, "iconItemBg");
        }

        if (!labInfo)
        {
            LogNullField(this, "labInfo");
        }

        if (!labInfoFormat)
        {
            LogNullField(this, "labInfoFormat");
        }

        if (!labName)
        {
            LogNullField(this, "labName");
        }

        if (!iconArrow)
        {
            LogNullField(this, "iconArrow");
        }

        if (!btnIntensify)
        {
            LogNullField(this, "btnIntensify");
        }

        if (!labCost)
        {
            LogNullField(this, "labCost");
        }

        if (!labCostFormat)
        {
            LogNullField(this, "labCostFormat");
        }

        if (!btnIntensifyOneKey)
        {
            LogNullField(this, "btnIntensifyOneKey");
        }

        if (!labCostOneKey)
        {
            LogNullField(this, "labCostOneKey");
        }

        if (!labCostOneKeyFormat)
        {
            LogNullField(this, "labCostOneKeyFormat");
        }

        if(!bg)
        {
            LogNullField(this, "bg");
        }
    }
    #endregion

    #region Delegate
    public System.Action<bool> OnClickBtnIntensify
    {
        set
        {
            if (value == null)
            {
                return;
            }

            // Assigning onClick replaces any earlier handler, so setting this property again swaps
            // the callback instead of adding a second one. The normal button passes false and the
            // one-key button passes true.
            UIEventListener.Get(btnIntensify.gameObject).onClick = delegate(GameObject _iGO)
            {
                value(false);
            };

            UIEventListener.Get(btnIntensifyOneKey.gameObject).onClick = delegate(GameObject _iGO)
            {
                value(true);
            };
        }
    }
    #endregion

    public ActorItem CacheItem
    {
        get
        {
            return mCacheItem;
        }
    }

    #region Unity
    private void Start()
    {
        SetOnClick(btnClose, Disable, eEventDelegateType.Delegate);

        // Hidden right after the close button is wired, so the dialog stays out of view until
        // Display activates it.
        Disable();
    }
    #endregion

    #region Use In Script
    public void Display(ActorItem iItem)
    {
        if (IsNull(iItem))
        {
            return;
        }

        // Icons change only with the item, so they are set once per new item. The text parts may
        // change after intensifying, so Display() rewrites them on every call.
        if (mCacheItem != iItem)
        {
            mCacheItem = iItem;

            // Update static Info
            SetTexture(iconItem, mCacheItem.GetBagIcon());
            SetTexture(iconItemBg, mCacheItem.GetBagIconBgSpriteID());
        }

        Display();
    }

    /// <summary>
    /// Requires mCacheItem to have been set by Display(ActorItem) first. It rewrites the info, name
    /// and price text, then activates the dialog.
    /// </summary>
    public void Display()
    {
        SetText(labInfo, mCacheItem.GetDoIntensifyInfo());
        SetText(labName, mCacheItem.GetName());

        SetText(labCost, eGameText.NEGATIVE, mCacheItem.GetIntensifyPrice());
        SetText(labCostOneKey, "?");

        gameObject.SetActive(true);
    }
    #endregion

}
