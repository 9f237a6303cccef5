/*
 * Draws one reward icon from an ItemIconAdapter kept in the inherited cacheValue. Each public
 * Display overload puts a hero, item or reward entry into the adapter's obj and calls the private
 * Display. That method hides the item, money and fictitious groups, then shows the one matching
 * the adapter's reward type with its icon and text. Last, it applies the background sprite and
 * grade color to the button.
 */
using LitJson;
using System;
using UnityEngine;

/// <summary>
/// 獎勵品圖示處理
/// </summary>
[Serializable]
public class UIRewardIconHandle  : UIBtnWithValueHandle<ItemIconAdapter> {

    #region Serialize Field (inspector)

    /// <summary>
    /// 底圖
    /// </summary>
    [SerializeField]
    public UISprite sprBg;
            
    /// <summary>
    /// 道具
    /// </summary>
    [SerializeField]
    public GameObject goItem;

    /// <summary>
    /// 道具
    /// </summary>
    [SerializeField]
    public UISprite sprItem;

    /// <summary>
    /// 道具
    /// </summary>
    [SerializeField]
    public UILabel labItem;

    /// <summary>
    /// 金錢
    /// </summary>
    [SerializeField]
    public GameObject goMoney;

    /// <summary>
    /// 金錢
    /// </summary>
    [SerializeField]
    public UISprite sprMoney;

    /// <summary>
    /// 金錢
    /// </summary>
    [SerializeField]
    public UISprite sprMoneyMini;
    
    /// <summary>
    /// 金錢
    /// </summary>
    [SerializeField]
    public UILabel labMoney;

    /// <summary>
    /// 金錢
    /// </summary>
    [SerializeField]
    public GameObject goFictitious;

    /// <summary>
    /// 金錢
    /// </summary>
    [SerializeField]
    public UISprite sprFictitious;
    
    /// <summary>
    /// 金錢
    /// </summary>
    [SerializeField]
    public UILabel labFictitious;

    #endregion Serialize Field (inspector)

    #region Private Field
    
    /// <summary>
    /// UILabel ISC 設定手動轉換格式
    /// </summary>
    private UITextFormat mFormatlabFictitious;

    #endregion Private Field

    #region Private Attribute

    /// <summary>
    /// UILabel ISC 設定手動轉換格式
    /// </summary>
    private UITextFormat formatlabFictitious
    {
        get
        {
            return Utility.GetComponent(labFictitious, mFormatlabFictitious);
        }
    }

    /// <summary>
    /// Creates an empty adapter on first read, so the overloads can write obj before any value has
    /// been assigned.
    /// </summary>
    private ItemIconAdapter mAdapter
    {
        get
        {
            if (cacheValue == null)
            {
                cacheValue = new ItemIconAdapter();
            }

            return cacheValue;
        }
        set
        {
            cacheValue = value;
        }
    }

    #endregion Private Attribute

    #region Public Method

    /// <summary>
    /// 顯示測試用物品
    /// </summary>
    /// <param name="iItem"></param>
    public void Display(ActorItem iItem)
    {
        // The same adapter object is reused across calls; only obj changes, and type is read from
        // it afterwards.
        mAdapter.obj = iItem;
        this.Display();
    }//public void Display(ActorItem iItem)

    /// <summary>
    /// 顯示測試用英雄
    /// </summary>
    /// <param name="iItem"></param>
    public void Display(GameHero iHero)
    {
        mAdapter.obj = iHero;
        this.Display();
    }//public void Display(GameHero iHero)
    
    /// <summary>
    /// 顯示獎勵用
    /// </summary>
    /// <param name="iAdapter"></param>
    public void Display(ItemIconAdapter.ItemStruct iAdapter)
    {
        mAdapter.obj = iAdapter;
        this.Display();
    }//public void Display(ItemIconAdapter.ItemStruct iAdapter)

    #endregion Public Method

    #region Private Method

    /// <summary>
    /// 顯示
    /// </summary>
    private void Display()
    {
        // All three groups are hidden first so a cell reused for another reward type shows no
        // leftover group; a type outside the switch ends with none shown.
        this.goItem.SetActive(false);
        this.goMoney.SetActive(false);
        this.goFictitious.SetActive(false);

        switch (mAdapter.type)
        {
            case eRewardType.Hero:
            case eRewardType.Item:
                Utility.SetTexture(this.sprItem, mAdapter.GetBagIcon(), null);

                // Heroes and items share one layout: the bag icon plus name and amount joined
                // through the CROSS text.
                string name = Singleton<GameText>.Instance.GetText(eGameText.CROSS, mAdapter.GetName(), mAdapter.GetAmount());
                Utility.setUILabelText(this.labItem, name);
                this.goItem.SetActive(true);

                break;
            case eRewardType.Money1:
            case eRewardType.Money2:
            case eRewardType.Money3:
                Utility.SetTexture(this.sprMoney, mAdapter.GetBagIcon(), null);
                Utility.SetTexture(this.sprMoneyMini, mAdapter.GetMiniIcon(), null);
                // Money types show both the bag icon and the mini icon, with the amount passed
                // through the POSITIVE text.
                string count = Singleton<GameText>.Instance.GetText(eGameText.POSITIVE, mAdapter.GetAmount());
                Utility.setUILabelText(this.labMoney, count);
                this.goMoney.SetActive(true);
                break;
            case eRewardType.Elite:
            case eRewardType.GuildExp:
            case eRewardType.HeroExp:
            case eRewardType.Manual:
            case eRewardType.Contribution:
                Utility.SetTexture(this.sprFictitious, mAdapter.GetBagIcon(), null);
                // Example: a name X with amount 50 gives X, a line break, then +50.
                string msg = string.Format("{0}\n+{1}", mAdapter.GetName(), mAdapter.GetAmount());
                Utility.setUILabelText(this.labFictitious, msg);
                this.goFictitious.SetActive(true);
                break;
        }
        
        // Runs for every type, so the background and grade color are set even when no group was
        // shown; btnColor and sprActive get the same color.
        Utility.SetTexture(this.sprBg, mAdapter.GetBagIconBgSpriteID(), null);
        Utility.SetColor(this.btnColor, mAdapter.GetGradeSpriteColor());
        Utility.SetColor(this.sprActive, mAdapter.GetGradeSpriteColor());       
    }//void Display()

    #endregion Private Method
}//class UIRewardIconHandle
