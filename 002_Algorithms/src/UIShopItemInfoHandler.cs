/*
 * Popup that shows one shop item's icon, background, name and description. Display fills the popup
 * and shows it, and clicking the background sprite hides it again.
 */
using UnityEngine;

public class UIShopItemInfoHandler : UIHandler
{
	public UISprite sprItem, sprBg;
	public UILabel labName,labStory;
	public UISprite Spr_Coin;
	public UILabel labPrice;
	public UISprite UI_Bg;
	
	private ShopItem mCacheItem;
	private void Start(){
		
		UIEventListener.Get(UI_Bg.gameObject).onClick = (GameObject go) => {
			Disable();
		};
		
	}
	
	public void Display(ShopItem iItem){
		mCacheItem = iItem;
		SetTexture(sprItem, mCacheItem.GetBagIcon());
		// The background sprite ID is worked out from the item itself, not taken from a field.
		SetTexture(sprBg, BaseItemUIExtension.GetBagIconBgSpriteID(mCacheItem));
		SetText(labName, mCacheItem.GetName());
		SetText(labStory, mCacheItem.GetDesc());
		gameObject.SetActive(true);
	}
	
	public void Disable(){
		gameObject.SetActive(false);
	}
}
