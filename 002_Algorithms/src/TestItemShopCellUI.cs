/*
 * One row of the test item shop. SetData binds a CSVItem and fills its labels. The buy button,
 * hooked in Start, increments a local counter and asks the cheat command to add one of that item.
 */
using UnityEngine;

public class TestItemShopCellUI : MonoBehaviour {
	public UILabel label_itemName;
	public UILabel label_itemDesc;
	public UILabel label_buyNum;
	public UILabel label_id;
	public UISprite btn_buy;
	
	private CSVItem item;
	
	/// <summary>
	/// Not reset by SetData, so when the shop controller reuses this cell for another item, the
	/// count carries on from its earlier value.
	/// </summary>
	private int buyNum=0;
	
	// Use this for initialization
	void Awake () 
	{
	}
	
	// Use this for initialization
	void Start () 
	{
		if( btn_buy != null )
		{
			UIEventListener.Get( btn_buy.gameObject ).onClick = OnClickBuy;
		}
	}
	
	private void OnClickBuy(GameObject button)
	{
		buyNum++;
		Utility.setUILabelText(label_buyNum,buyNum+"",false);
		// item is set only through SetData, so this click relies on SetData having run first.
		CClientSendMessage.SendCheatCode_AddItem(item.id,1);
	}

	public void  SetData(CSVItem _item)
	{	//显示
		item=_item;
		// The name label shows the item name followed by its sort type in parentheses.
		Utility.setUILabelText(label_itemName,item.strname+"("+item.sort_type +")",false);
		Utility.setUILabelText(label_itemDesc,item.strinfo,false);
		Utility.setUILabelText(label_buyNum,buyNum+"",false);
		Utility.setUILabelText(label_id,item.id+"",false);
	}
	
	void OnDestroy()
	{
		
	}
}
