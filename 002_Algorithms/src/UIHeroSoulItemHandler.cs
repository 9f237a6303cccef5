/*
 * Draws one exchange cost as either an item or one of three money types, chosen from its reward
 * adapter. A cost the player can't afford is masked, and its button disabled.
 */
using System;
using UnityEngine;

public class UIHeroSoulItemHandler : UIHandler
{
    public BoxCollider btn;
    public UISprite sprItem;
    public UISprite sprBg;
    public UISprite sprMask;
    public GameObject goItem;
    public GameObject goMoney;
    public UILabel labItemText;
    public UILabel labMoneyText;
    public UISprite sprMoney;

    private ExchangeObject mCacheExchangeObject;
    private RewardAdapter mItemAdapter;

    public Action<ExchangeObject> OnClick
    {
        set
        {
            SetOnClick(btn, () => { value(mCacheExchangeObject); });
        }
    }
   
    public void Display(ExchangeObject iExchangeObject)
    {
        mCacheExchangeObject = iExchangeObject;
        mItemAdapter = GetRewardAdapter(mCacheExchangeObject);
        // Both panels are hidden first so that a reused cell doesn't keep the previous type's
        // panel; types not listed show neither.
        HideAllGO();
        switch (mItemAdapter.Type)
        {
            case eRewardType.Item:
                DisplayItem();
                break;
            case eRewardType.Money1:
            case eRewardType.Money2:
            case eRewardType.Money3:                
                DisplayMoney();
                break;
            default:
                break;
        }
        // The same IsEnough flag drives both the mask and whether the button takes clicks.
        sprMask.gameObject.SetActive(!mItemAdapter.IsEnough);
        btn.enabled = mItemAdapter.IsEnough;
    }

    private void DisplayItem()
    {
        var _Item = (ActorItem)mItemAdapter.Object;
        SetTexture(sprItem, _Item.GetBagIcon());
        SetTexture(sprBg, _Item.GetBagIconBgSpriteID());
        // Red text marks an unaffordable item; the text has the form name, "x", stack count with
        // no spaces, for example "Potionx3".
        SetText(labItemText, mItemAdapter.IsEnough ? eColor.White : eColor.Red, string.Format("{0}x{1}", _Item.GetName(), _Item.GetStackNum()));        
        goItem.SetActive(true);
    }

    private void DisplayMoney()
    {
        // For money rewards the adapter's Object holds the amount as an int.
        var _Value = (int)mItemAdapter.Object;
        switch (mItemAdapter.Type)
        {
            // Money1 and Money2 share one icon sprite; Money3 has its own.
            case eRewardType.Money1:
            case eRewardType.Money2:
                SetTexture(sprMoney, 1801008);
                break;
            case eRewardType.Money3:
                SetTexture(sprMoney, 1801009);
                break;
            default:
                return;
        }
        
        SetTexture(sprBg, 1302007);
        SetText(labMoneyText, _Value);
        goMoney.SetActive(true);
    }

    private void HideAllGO()
    {
        goItem.SetActive(false);
        goMoney.SetActive(false);
    }

   
}
