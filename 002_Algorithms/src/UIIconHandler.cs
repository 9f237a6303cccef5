/*
 * Item or money slot: Display draws an item's icon and background, or a currency icon with an
 * amount. DisplayInfo writes the count text that State selects for the cached item. Changing State
 * and calling DisplayInfo again redraws the text without reloading the icons.
 */
using UnityEngine;

/// <summary>
/// 圖示格：顯示一件物品或一項金錢，依State顯示強化、鑲嵌或材料數量
/// </summary>
public class UIIconHandler : UIHandler
{
    public enum eState
    {
        /// <summary>
        /// 英雄裝備強化：強化次數
        /// </summary>
        HeroItemGrowIntensify,
        /// <summary>
        /// 英雄裝備鑲嵌：鑲嵌數/上限
        /// </summary>
        HeroItemGrowInlay,
        /// <summary>
        /// 合成材料：擁有數/需要數
        /// </summary>
        ItemCompositeStuff,
    }

    public Collider btn;
    public UIToggle toggle;
    public UISprite iconItem;
    public UISprite iconItemBg;
    public UISprite iconIsState;
    public UILabel labText;

    /// <summary>
    /// The item last shown; the money display clears it, so DisplayInfo then leaves the amount text
    /// alone.
    /// </summary>
    private ActorItem mCacheItem;

    public eState State { get; set; }

    public System.Action OnClick
    {
        // Uses the default Delegate mode, so assigning replaces the previous click handler rather
        // than adding another one.
        set { SetOnClick(btn, value); }
    }

    public void Display(ActorItem iItem)
    {
        mCacheItem = iItem;
        SetActive(iconItem, iItem != null);
        // A null item hides the icon and the state mark and blanks the text; the background is
        // left as it was.
        if (iItem == null)
        {
            SetText(labText, string.Empty, false);
            SetActive(iconIsState, false);
            return;
        }

        SetTexture(iconItem, iItem.GetBagIcon(), null, false);
        SetTexture(iconItemBg, iItem.GetBagIconBgSpriteID(), null, false);
        DisplayInfo();
    }

    /// <summary>
    /// 顯示金錢圖示與數量
    /// </summary>
    public void Display(e_type_money iType, int iValue)
    {
        mCacheItem = null;
        SetActive(iconItem, true);
        SetActive(iconIsState, false);
        SetTexture(iconItem, Singleton<GameSprite>.Instance.GetMoneyMiniSpriteID(iType), null, false);
        SetText(labText, iValue, false);
    }

    /// <summary>
    /// 依State更新數量文字
    /// </summary>
    public void DisplayInfo()
    {
        if (mCacheItem == null)
            return;

        switch (State)
        {
            case eState.HeroItemGrowIntensify:
                // Zero intensifications show no text and no mark; otherwise the count goes through
                // the POSITIVE text and the mark appears.
                SetText(labText, mCacheItem.GetIntensifyCount() < 1 ? string.Empty : Singleton<GameText>.Instance.GetText(eGameText.POSITIVE, mCacheItem.GetIntensifyCount()), false);
                SetActive(iconIsState, mCacheItem.GetIntensifyCount() > 0);
                break;
            case eState.HeroItemGrowInlay:
                SetText(labText, Singleton<GameText>.Instance.GetText(eGameText.Fraction, mCacheItem.GetInlayCount(), mCacheItem.GetInlayMax()), false);
                SetActive(iconIsState, mCacheItem.GetInlayCount() > 0);
                break;
            case eState.ItemCompositeStuff:
                // Shows how many the guild owns against the item's stack number, used as the
                // amount needed; the mark stays hidden.
                SetText(labText, Singleton<GameText>.Instance.GetText(eGameText.Fraction, GameWorld.MyGuild.GetItemCount(mCacheItem.ItemID), mCacheItem.GetStackNum()), false);
                SetActive(iconIsState, false);
                break;
        }
    }

    public void DisableToggle()
    {
        // optionCanBeNone is set first because an NGUI toggle in a group refuses to turn off while
        // one option must stay selected.
        toggle.optionCanBeNone = true;
        toggle.value = false;
    }
}
