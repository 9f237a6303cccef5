/*
 * Renders one storage-grid cell for an item and switches its count label and status icon according
 * to the screen mode held in State. Display(ActorItem) caches the item, and only when a different
 * item arrives does it reload textures, tint the active frame by grade and toggle state, and show
 * the equipped marker. Display() then refreshes the text and icons. Callers wire either
 * OnToggleCell, which fires on toggle changes with the new value, or OnToggleClick, which routes
 * clicks through the toggle's collider and disables the toggle component. The remaining methods
 * set toggle state and group and show or hide the state and ring icons.
 */
using UnityEngine;

public class UIItemCellInStorageHandler : UIHandler
{
    public enum eState
    {
        /// <summary>
        /// 物品倉庫裡的item
        /// </summary>
        ItemLibrary,
        /// <summary>
        /// 選擇分解的道具
        /// </summary>
        ItemDecom,
        /// <summary>
        /// 選擇強化的道具
        /// </summary>
        ItemIntensify,
        /// <summary>
        /// 道具合成
        /// </summary>
        ItemComposite,
        /// <summary>
        /// 道具鑲嵌
        /// </summary>
        ItemInlay,
		/// <summary>
		/// 攤位
		/// </summary>
		ItemStall,
        /// <summary>
        /// 商品
        /// </summary>
		ItemGoods,
        /// <summary>
        /// 求購
        /// </summary>
        ItemOrder,
    }

    public UIToggle toggle;
    public UISprite iconItem;
	public UISprite iconItemBg;
	public UISprite iconItemActive;
    public UILabel labText;
    public UITextFormat labTextFormat;
	public UISprite iconIsEquip;
	public UISprite iconIsState;
    public UISprite Item_Treasure_Active;

    /// <summary>
    /// Last displayed item. It is compared by reference to skip reloads and read by both callbacks
    /// and by Display().
    /// </summary>
    ActorItem mCacheItem;

    public override void CheckUIObject()
    {
        if (!toggle) LogNullField(this, "toggle");
        if (!iconItem) LogNullField(this, "iconItem");
		if (!iconItemBg) LogNullField(this, "iconItemBg");
		if (!iconItemActive) LogNullField(this, "iconItemActive");
        if (!labText) LogNullField(this, "labeleText");
        if (!labTextFormat) LogNullField(this, "labeleTextFormat");
	    if (!iconIsEquip) LogNullField(this, "iconIsEquip");
    }

    public eState State { get; set; }

    public System.Action<ActorItem, bool> OnToggleCell
    {
        set
        {
            // Binds only while onChange is empty, so a later assignment is ignored and the first
            // delegate stays. Both the item and toggle.value are read when the change fires.
            if (toggle.onChange.Count == 0 && value != null)
                SetEventDelegate(toggle.onChange, () => value(mCacheItem, toggle.value), UIHandler.eEventDelegateType.Delegate);
        }
    }

	public System.Action<ActorItem> OnToggleClick
	{
		set 
		{
			if(value != null)
			{
				SetOnClick(toggle.collider, ()=>value(mCacheItem), UIHandler.eEventDelegateType.Delegate, false);

                // The UIToggle component is disabled once the click is bound. toggle.value is
                // still read by the grade tint and by ItemDecom mode.
                toggle.enabled = false;
			}
		}
	}
    public void Display(ActorItem iItem)
    {
        if (IsNull(iItem))
            return;

        if (mCacheItem != iItem)
        {
            mCacheItem = iItem;

			SetTexture (iconItem, mCacheItem.GetBagIcon (), null, false);
			SetTexture (iconItemBg, mCacheItem.GetBagIconBgSpriteID(), null, false);
			// Uses grade colour index 1 when the toggle is on and 0 when it is off. Because this
			// runs only for a new item, toggling the same cell later does not retint it here.
			iconItemActive.color = mCacheItem.GetGradeSpriteColor(toggle.value ? (byte)1 : (byte)0);
			// The equipped marker is shown only when the item sits at ITEM_POS_TYPE_ROLE.
			iconIsEquip.gameObject.SetActive(mCacheItem.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_ROLE);
        }

        Display();
    }

    public void Display()
    {
        // Stack-based modes show the count only from 2 up. Inlay and Intensify show their count
        // from 1 up and light iconIsState when it is above 0. ItemDecom shows the stack and ties
        // iconIsState to the toggle. Example: an inlay count of 0 gives an empty label and a
        // hidden icon; a count of 2 fills format 0 with 2 and loads the inlay icon.
        switch (State)
        {
            case eState.ItemLibrary:
			case eState.ItemComposite:
			case eState.ItemStall:
			case eState.ItemGoods:
			case eState.ItemOrder:
                SetText(labText, mCacheItem.GetStackNum() < 2 ? string.Empty : string.Format(labTextFormat.GetFormat(0), mCacheItem.GetStackNum()), false);
                break;

            case eState.ItemInlay:
                SetText(labText, mCacheItem.GetInlayCount() < 1 ? string.Empty : string.Format(labTextFormat.GetFormat(0), mCacheItem.GetInlayCount()), false);
                EnableIconIsState(mCacheItem.GetInlayCount() > 0);
				// The inlay icon texture is loaded only when the icon is visible.
				if (mCacheItem.GetInlayCount () > 0) {
					SetTexture (iconIsState, mCacheItem.GetInlayIcon(), null, false);
				}
                break;

            case eState.ItemIntensify:
                SetText(labText, mCacheItem.GetIntensifyCount() < 1 ? string.Empty : string.Format(labTextFormat.GetFormat(0), mCacheItem.GetIntensifyCount()), false);
                EnableIconIsState(mCacheItem.GetIntensifyCount() > 0);
                break;
            case eState.ItemDecom:
                SetText(labText, mCacheItem.GetStackNum() < 2 ? string.Empty : string.Format(labTextFormat.GetFormat(0), mCacheItem.GetStackNum()), false);
                EnableIconIsState(toggle.value);
                break;
        }
    }

    public void DisableToggle()
    {
        // optionCanBeNone is set before value is cleared, so the toggle is allowed to end in the
        // off state.
        toggle.optionCanBeNone = true;
        toggle.value = false;
    }

    public void ActiveToggle()
    {
        toggle.value = true;
    }

    public void SetToggleGroup(int iGroup)
    {
        toggle.group = iGroup;
    }

    public void EnableIconIsState(bool iEnable)
    {
        iconIsState.gameObject.SetActive(iEnable);
    }

    /// <summary>
    /// Showing the ring forces alpha to 1 and keeps the RGB values. Hiding only deactivates the
    /// object and leaves its colour unchanged.
    /// </summary>
    public void EnableRingIcon(bool _enable)
    {
        var _color = Item_Treasure_Active.color;
        if(_enable)
        {     
            Item_Treasure_Active.color = new Color(_color.r, _color.g, _color.b, 1);
            Item_Treasure_Active.gameObject.SetActive(true);
        }
        else
        {
            Item_Treasure_Active.gameObject.SetActive(false);
        }
    }  
}
