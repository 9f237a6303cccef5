/*
 * One shop row showing an item's icon, background, name and price. The buy and detail buttons pass
 * the item from the latest Display to their assigned callbacks. Start hides the bargain widgets,
 * and Display does not turn them back on.
 */
using UnityEngine;
/// <summary>
/// UIShopCellHandler // 商店/畫面 商品瀏覽的顯示列。
/// </summary>
public class UIShopCellHandler : UIHandler
{
    #region UI
    public UISprite sprItem;
    public UISprite sprBg;
    public UILabel labName;
    public UISprite sprBargain;
    public GameObject goBargain;
    public UILabel labFaket;
    public UISprite UI_Coin;
    public UILabel labBargain;
    public UILabel labPrice;
    public BoxCollider btnBuy;
    public BoxCollider btnDetail;
    #endregion

    public delegate void sInfoProcess();

    /// <summary>
    /// 物品資訊
    /// </summary>
    ShopItem mCacheItem;

    public System.Action<ShopItem> OnClickBuy
    {
        set
        {
            // mCacheItem is read at click time, so a click before any Display passes null.
            SetOnClick(btnBuy, () => { value(mCacheItem); });
        }
    }

    public System.Action<ShopItem> OnClickInfo
    {
        set
        {
            SetOnClick(btnDetail, () => { value(mCacheItem); });
        }
    }

    void Start()
    {
        goBargain.SetActive(false);
        labBargain.gameObject.SetActive(false);
    }

    public void Display(ShopItem iItem)
    {
        #region 格子資訊更新

        mCacheItem = iItem;

        SetTexture(sprItem, mCacheItem.GetBagIcon());
        SetTexture(sprBg, mCacheItem.GetBagIconBgSpriteID());
        SetText(labName, mCacheItem.GetName());
        SetText(labPrice, mCacheItem.Price);

        #endregion
    }
}
