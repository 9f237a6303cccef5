/*
 * Purchase dialog for one shop item. Display loads the item, resets the amount to the minimum and
 * shows the dialog. The add, minus and max buttons change the amount within 1 to 99, and each
 * change recomputes the total. Buy passes the item and the amount to the assigned callback. Start
 * wires the buttons and hides the dialog.
 */
using UnityEngine;
/// <summary>
/// UIShopDialogHandler
/// </summary>
public class UIShopDialogHandler : UIHandler
{
    #region UI
    public UISprite sprItem;
    public UISprite sprBg;
    public UILabel labName;
    public UILabel labAmount;
    public UILabel labPrice;
    public UILabel labTotalPrice;
    public BoxCollider btnAdd;
    public BoxCollider btnMinus;
    public BoxCollider btnMax;
    public BoxCollider btnBuy;
    public BoxCollider btnClose;
    public UISprite UI_Coin_Itme;
    public UISprite UI_Coin_Total;
    #endregion

    int Price = 0;
    int TotalPrice = 0;

    int mAmount = 1;
    /// <summary>
    /// Every write is clamped, so 0 becomes 1 and 150 becomes 99. Minus at 1 and add at 99 leave
    /// the value unchanged.
    /// </summary>
    int Amount
    {
        get
        {
            return mAmount;
        }
        set
        {
            mAmount = Mathf.Clamp(value, 1, 99);
        }
    }

    /// <summary>
    /// 商品資訊
    /// </summary>
    ShopItem mCacheItem;

    public System.Action<ShopItem, int> OnClickBuy
    {
        set
        {
            SetOnClick(btnBuy, () => { value(mCacheItem, Amount); });
        }
    }

    void Start()
    {
        SetOnClick(btnClose, new System.Action(Disable));

        SetOnClick(btnAdd, new System.Action(OnClickAdd));
        SetOnClick(btnMinus, new System.Action(OnClickMinus));
        SetOnClick(btnMax, new System.Action(OnClickMax));

        Disable();
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }

    public void Display(ShopItem iItem)
    {
        mCacheItem = iItem;
        // int.MinValue clamps to 1, which resets the amount to its minimum.
        Amount = int.MinValue;

        SetTexture(sprItem, mCacheItem.GetBagIcon());
        SetTexture(sprBg, mCacheItem.GetBagIconBgSpriteID());
        SetText(labName, mCacheItem.GetName());
        Price = mCacheItem.Price;
        SetText(labPrice, Price);

        PriceCalculate();

        gameObject.SetActive(true);
    }

    void OnClickAdd()
    {
        Amount++;
        PriceCalculate();
    }

    void OnClickMinus()
    {
        Amount--;
        PriceCalculate();
    }

    void OnClickMax()
    {
        // int.MaxValue clamps to 99, the largest amount allowed.
        Amount = int.MaxValue;
        PriceCalculate();
    }

    void PriceCalculate()
    {
        // Price 120 with amount 3 gives a total of 360. At the cap, the total is Price times 99.
        TotalPrice = Price * Amount;
        SetText(labAmount, Amount);
        SetText(labTotalPrice, TotalPrice);
    }
}
