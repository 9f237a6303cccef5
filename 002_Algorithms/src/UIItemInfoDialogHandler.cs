/*
 * A dialog that shows one ActorItem's icon, grade, level, name, description, info text and price,
 * with State choosing which labels are filled and how. The owner sets State, and for the stall
 * views also calls SetStallGood, before calling Display. Display caches the item by reference,
 * reloads icons only for a new item, refreshes all text on every call and then shows the dialog.
 * Awake hides it at once and the close button hides it again. Confirm and cancel actions are wired
 * through setters that replace the button's click handler.
 */
using System;
using UnityEngine;

public class UIItemInfoDialogHandler : UIHandler
{
	#region Enum, Const & Instance Field
	public enum eState
	{
		None,
		ItemLibrary,
		ItemDecom,
		ItemComposite,
		RaidReward,
		ItemStall,
		ViewOtherStallItem,
		ViewMyStallItem,
		ViewMyGoods,
		ViewOtherGoods,
		ViewMyOrders,
		ViewOtherOrders,
	};

	public UISprite iconItem;
	public UISprite iconItemBg;
	public UISprite iconGrade;
	public UILabel labLv;
	public UITextFormat labLvFormat;
	public UILabel labName;
	public UITextFormat labNameFormat;
	public UILabel labFightValue;//元素試煉的戰力顯示

	public UILabel labIntensifyGrow;
	public UITextFormat labIntensifyGrowFormat;
	public UILabel labIntensifyGrowExplanation;
	public UITextFormat labIntensifyGrowExplanationFormat;

	public GameObject goInfo;
	public UILabel labInfo;
	public UITextFormat labInfoFormat;
	public UILabel labInfo2;
	public UILabel labDescription;

	public GameObject UI_Coin_Silver_Sell;
	public UILabel labMoney;
	public UITextFormat labMoneyFormat;

	public UISprite iconArrow;

	public BoxCollider btnConfirm;
	public UILabel btnConfirm_Text;
	public BoxCollider btnCancel;
	public BoxCollider btnClose;
	public UISprite bg;

	public UILabel StallGoodMoney;
	public UILabel StallGoodTotalMoney;

	//model
	private ActorItem mCacheItem;

	/// <summary>
	/// Logs a message for each of the listed references that is left unassigned on the component.
	/// </summary>
	public override void CheckUIObject()
	{
		if(!iconItem)			LogNullField(this, "iconItem");
		if(!iconItemBg)			LogNullField(this, "iconItemBg");
		if(!iconGrade)			LogNullField(this, "iconGrade");
		if(!labLv)				LogNullField(this, "labLv");
		if(!labLvFormat)		LogNullField(this, "labLvFormat");
		if(!labName)			LogNullField(this, "labName");
		if(!labNameFormat)		LogNullField(this, "labNameFormat");
		if(!labFightValue)		LogNullField(this, "labFightValue");
		if(!labIntensifyGrow)	LogNullField(this, "labIntensifyGrow");
		if(!labIntensifyGrowFormat)	LogNullField(this, "labIntensifyGrowFormat");
		if(!labIntensifyGrowExplanation)	LogNullField(this, "labIntensifyGrowExplanation");
		if(!labIntensifyGrowExplanationFormat)	LogNullField(this, "labIntensifyGrowExplanationFormat");
		if(!labInfo)							LogNullField(this, "labInfo");
		if(!labInfoFormat)						LogNullField(this, "labInfoFormat");
		if(!StallGoodMoney)	LogNullField(this, "StallGoodMoney");
		if(!StallGoodTotalMoney)LogNullField(this, "StallGoodTotalMoney");
		if(!btnConfirm)			LogNullField(this, "btnConfirm");
	}
	/// <summary>
	/// Stall entry whose Money1 and Count are read in the two stall view states, so it must be set
	/// before Display runs in those states.
	/// </summary>
	private StallGoods mStallGood;
	#endregion

	#region Property
	public eState State { set; get; }
	public System.Action OnClickBtnConfirm
	{
		set
		{
			if(this.btnConfirm != null && value != null)
			{
				// Assigns rather than adds, so a second call replaces the earlier handler; a null
				// value is ignored and the old handler stays.
				UIEventListener.Get(this.btnConfirm.gameObject).onClick = (_iGO) => { value(); };
			}
		}
	}
	public System.Action OnClickBtnCancel
	{
		set
		{
			if(this.btnCancel != null && value != null)
			{
				UIEventListener.Get(this.btnCancel.gameObject).onClick	= (_iGO) => { value(); };
			}
		}
	}
	#endregion

	#region BaseMethod
	private void Awake()
	{
		// The dialog starts hidden; the public Display activates it.
		this.Disable();
	}
	private void Start()
	{
		if(this.btnClose != null)
		{
			this.SetOnClick(this.btnClose, this.Disable);
		}
	}
	#endregion

	#region Display Method
	/// <summary>
	/// 外部觸發顯示Display
	/// </summary>
	/// <param name="iItem">ActorItem.</param>
	public void Display(ActorItem iItem)
	{
		// A null item returns at once, leaving the dialog as it was, hidden or shown.
		if(IsNull(iItem)) 
		{
			return;
		}

		// Icon textures are reloaded only for a new instance; the text below is redrawn on every
		// call because State may have changed.
		if( this.mCacheItem != iItem)
		{
			this.mCacheItem = iItem;
			SetTexture(iconItem, mCacheItem.GetBagIcon());
			SetTexture(iconItemBg, mCacheItem.GetBagIconBgSpriteID());
		}

		this.Display();
		this.gameObject.SetActive(true);
	}

	private void Display()
	{
        var isWeapon = mCacheItem.isWeapon();

		if(this.iconGrade != null)
		{
			SetTexture(iconGrade, mCacheItem.GetGradeSpriteID());
		}

		if(this.labLv != null)
		{
			// labLvFormat is read whenever labLv exists, and its first format receives the
			// intensify level.
			SetText(labLv, string.Format(this.labLvFormat.GetFormat(0), mCacheItem.GetIntensifyLevel()));
		}

		if(this.labFightValue != null)
		{
			// Fight value and growth text are shown only for weapons and cleared for other items.
			SetText(labFightValue, isWeapon ? mCacheItem.GetFightValue().ToString() : string.Empty);
		}

		if(this.labIntensifyGrow != null)
		{
			SetText(labIntensifyGrow, isWeapon ? mCacheItem.GetIntensifyGrowInfo() : string.Empty);
		}

		if(this.labIntensifyGrowExplanation != null)
		{
			SetText(labIntensifyGrowExplanation, string.Empty);
		}

		if(this.labDescription != null)
		{
			this.SetText(this.labDescription, this.mCacheItem.GetDesc());
		}

		if(this.iconArrow != null)
		{
			this.iconArrow.gameObject.SetActive(false);
		}
		
		if(this.labInfo != null)
		{
			switch(this.State)
			{
			// In library and stall views a weapon puts its info in labInfo and shows goInfo, while
			// other items put it in labInfo2 and hide goInfo.
			case eState.ItemLibrary:
			case eState.ItemStall:
                this.SetText(this.labInfo, isWeapon ? mCacheItem.GetInfo() : string.Empty);
                this.SetText(this.labInfo2, isWeapon ? string.Empty : mCacheItem.GetInfo());
                this.goInfo.SetActive(isWeapon);
				break;

			case eState.ItemComposite:
                //合成的型態為字串所以不能塞 T2Text
			case eState.ViewOtherStallItem:
            case eState.ViewMyStallItem:
            case eState.ViewMyGoods:
            case eState.ViewOtherGoods:
            case eState.ViewMyOrders:
            case eState.ViewOtherOrders:
				// ItemComposite falls through with the stall and goods views, so all of these
				// states blank labInfo.
				this.SetText(this.labInfo, string.Empty);
				break;

			default:
				// None, ItemDecom and RaidReward reach this branch and show the item's info.
				this.SetText(this.labInfo, this.mCacheItem.GetInfo());
				break;
			}
		}

		switch(this.State)
		{
		case eState.ItemLibrary:
		case eState.ItemDecom:
		case eState.ItemStall:
			// Library, decomposition and stall views format the name with the grade color and
			// degree text; the other listed states show the plain name, and None leaves it
			// untouched.
			SetText(labName, labNameFormat, mCacheItem.GetGradeTextColor(), ActorItemUIExtension.GetDegreeText(mCacheItem), mCacheItem.GetName());
			break;
			
		case eState.ItemComposite:
		case eState.RaidReward:
		case eState.ViewOtherStallItem:
		case eState.ViewMyStallItem:
		case eState.ViewMyGoods:
		case eState.ViewOtherGoods:
		case eState.ViewMyOrders:
		case eState.ViewOtherOrders:
			SetText(labName, mCacheItem.GetName());
			break;
		}

		switch (State)
		{
		case eState.ViewOtherStallItem:
		case eState.ViewMyStallItem:
			SetText(StallGoodMoney, Singleton<GameText>.Instance.GetText(eGameText.CROSS, mStallGood.Money1, mStallGood.Count));
			// The total is unit price times count, e.g. Money1 50 and Count 3 show 150.
			SetText(StallGoodTotalMoney, mStallGood.Money1 * mStallGood.Count);
			break;
			
		// Library and raid views show the price, the composite view shows a question mark, and
		// ItemStall hides the silver coin object instead of writing a price.
		case eState.ItemLibrary:
			this.SetText(this.labMoney, eGameText.POSITIVE,mCacheItem.GetPrice());
			break;
			
		case eState.ItemDecom:
			break;

		case eState.RaidReward:
			SetText(labMoney, mCacheItem.GetPrice());
			break;
			
		case eState.ItemComposite:
			SetText(labMoney, eGameText.DIVISION, "?");
			break;
			
		case eState.ViewMyGoods:
		case eState.ViewOtherGoods:
		case eState.ViewMyOrders:
		case eState.ViewOtherOrders:
			break;
		case eState.ItemStall:
			UI_Coin_Silver_Sell.SetActive(false);
			break;
		}
	}
	#endregion

	public void SetStallGood(StallGoods _good)
	{
		mStallGood = _good;
	}

	public void DisplayConfirmBtn(bool iIsDisplay)
	{
		// Toggles the confirm button's parent, so anything sharing that parent appears or
		// disappears with it.
		this.btnConfirm.transform.parent.gameObject.SetActive(iIsDisplay);
	}
}
