/*
 * Only holds inspector-assigned references for a panel that shows an item with its coin amount,
 * fee and total; it defines no behaviour.
 */
using UnityEngine;

public class UITownBusinessItemChangeHander : UIHandler
{
    public UISprite Item_Treasure;
    public UISprite Item_Treasure_Bg;
    public UILabel Label_Name;
    public UILabel Label_Coin_Amount;
    public UILabel Label_Coin_Fee;
    public UILabel Label_Coin_Total;
    public UILabel Label_Info;
    public Collider BTN_Buy;
    public Collider BTN_Close;
}
