/*
 * Drives one bag-slot icon that can show an item, a hero or a reward amount. Display(ActorItem)
 * caches the item and reloads the icon and background textures only when a different item is
 * passed, then Display() refreshes the subtitle according to State. The hero and reward overloads
 * clear the cached item and choose which child groups (goItem, goText, goMoney) are visible, with
 * HideAllGO switching all three off first. OnClickDelegate wraps the callback so that it receives
 * whichever item is cached at the moment of the click.
 */
using UnityEngine;

public class UIItemBagIconHandler : UIHandler
{
    /// <summary>
    /// Selects what Display() writes into labSubTitle. NoText matches no case there, so the
    /// subtitle keeps its previous text.
    /// </summary>
    public enum eState
    {
		Amount=0,
		NameAndAmount=1,
		Name=2,
		NoText=3,
    }

    public BoxCollider btn;
    public UISprite iconItem, iconItemBg;
    public UIButtonColor btcItemActive;
    public UILabel labSubTitle;
    public UITextFormat labSubTitleFormat;
    public UILabel labValueTitle, labValue, labMoney;    
    public UISprite sprMoney;
    public GameObject goItem, goText, goMoney;

    /// <summary>
    /// Last item given to Display(ActorItem). It is compared by reference to skip texture reloads,
    /// and it is read by Display() and by the click callback. The hero and reward overloads reset
    /// it to null.
    /// </summary>
    ActorItem mCacheItem;

    public override void CheckUIObject()
    {
        if (!iconItem) LogNullField(this, "iconItem");
        if (!iconItemBg) LogNullField(this, "iconItemBg");
        if (!labSubTitle) LogNullField(this, "labSubTitle");
        if (!labSubTitleFormat) LogNullField(this, "labSubTitleFormat");
    }

    public eState State { get; set; }

    /// <summary>
    /// Write-only. A null value is ignored, so an earlier binding stays in place. The lambda reads
    /// mCacheItem when the click happens, not when the delegate is assigned.
    /// </summary>
    public System.Action<ActorItem> OnClickDelegate
    {
        set
        {
            if (value == null)
                return;

            SetOnClick(btn, () => value(mCacheItem), UIHandler.eEventDelegateType.Delegate, false);
        }
    }

    public void Display(ActorItem iItem)
    {
        if (IsNull(iItem))
            return;

        // Reference check: passing the same item again skips the texture reloads and only
        // refreshes the subtitle, for example after its stack count changed.
        if (mCacheItem != iItem)
        {
            mCacheItem = iItem;
            if (goItem != null)
            {
                HideAllGO();
                goItem.SetActive(true);
            }

			SetTexture (iconItem, mCacheItem.GetBagIcon (), null, false);
            SetTexture(iconItemBg, mCacheItem.GetBagIconBgSpriteID(), null, false);
        }

        Display();
    }

    public void Display(GameHero iHero)
    {
        if (IsNull(iHero))
            return;

        // Clearing the cache forces the next Display(ActorItem) call to reload textures, whatever
        // item it receives.
        mCacheItem = null;
        HideAllGO();
        if (goItem != null)
        {
            HideAllGO();
            goItem.SetActive(true);
        }

        SetTexture(iconItem, iHero.GetIcon(), null, false);
        SetTexture(iconItemBg, Singleton<GameSprite>.Instance.GetBagIconBgSpriteID(0), null, false);
        if (labSubTitle != null)
            SetText(labSubTitle, iHero.GetName(), false);
    }

    public void Display(eRewardType iERewardType, int iValue)
    {
        mCacheItem = null;
        // Without goText the whole reward view is skipped. The money cases below also expect
        // goMoney and sprMoney to be assigned.
        if (goText == null)
            return;

        HideAllGO();

		SetTexture(iconItemBg, 1302007, null, false);

        // Item shows neither group and only writes the value. Money1 and Money2 share one money
        // sprite. Only Manual and GuildExp turn on goText with a title.
        switch (iERewardType)
        {
            case eRewardType.Item:
                break;

            case eRewardType.Money1:
            case eRewardType.Money2:
                goMoney.SetActive(true);
				SetTexture (sprMoney, 1801008, null, false);
                break;

            case eRewardType.Money3:
                goMoney.SetActive(true);
				SetTexture (sprMoney, 1801009, null, false);
                break;

            case eRewardType.Manual:
                goText.SetActive(true);
                SetText(labValueTitle, "体力", false);
                break;

            case eRewardType.GuildExp:
                goText.SetActive(true);
                SetText(labValueTitle, "Exp", false);
                break;
        }

        SetText(labValue, iValue, false);
        if (labSubTitle != null)
            SetText(labSubTitle, string.Empty, false);
    }

    void HideAllGO()
    {
        if (goItem != null)
            goItem.SetActive(false);

        if (goText != null)
            goText.SetActive(false);

        if (goMoney != null)
            goMoney.SetActive(false);
    }

    /// <summary>
    /// Returns early when there is no subtitle label. In Amount mode, stacks below 2 show nothing:
    /// a stack of 1 gives an empty string, while a stack of 5 fills format 0 with 5. This method
    /// reads mCacheItem, so it depends on an item having been displayed first.
    /// </summary>
    public void Display()
    {
        if (labSubTitle == null)
            return;

        switch (State)
        {
            case eState.Amount:
                SetText(labSubTitle, mCacheItem.GetStackNum() < 2 ? string.Empty : string.Format(labSubTitleFormat.GetFormat(0), mCacheItem.GetStackNum()), false);
                break;

            case eState.NameAndAmount:
                // Shown even for single items. A stack of 1 of an item named Sword gives
                // "Swordx1".
                SetText(labSubTitle, string.Format("{0}x{1}", mCacheItem.GetName(), mCacheItem.GetStackNum()), false);
                break;

            case eState.Name:
                SetText(labSubTitle, mCacheItem.GetName(), false);
                break;
        }
    }
		
}
