/*
 * Fills one row of a nearby-stalls list with a guild's level, name and stall name, and makes the
 * booth open that guild's stall. The goods list is requested by the guild's GlobalID; once it
 * arrives, the stall type is set to OTHER and the view switches to the stall screen.
 */
using UnityEngine;

public class UITownAround_Cell_StoreInfo : UIDisplayHandler<GameGuild>
{
    public Collider UI_Booth;
    public UILabel Label_Corps;
    public UILabel Label_Name;
    public UISprite UI_VIP;
    public UISprite UI_Icon_Booth;
    public UILabel UI_Icon_BoothLabel;
    public UILabel Label_BoothName;
    UITownDataController mTownDC;

    public override void Display(GameGuild iCell)
    {
        mTownDC = GetHandler<UITownDataController>();
        SetText(Label_Corps, Singleton<GameText>.Instance.GetText(eGameText.LEVEL, iCell.Level));
        SetText(Label_Name, iCell.Name);
        SetText(Label_BoothName, iCell.shop_name);
        SetOnClick(UI_Booth, () =>
        {
            mTownDC.UI_SendFindStallGoodsList(iCell.GlobalID, () =>
                {
                    mTownDC.SetStallType(UITownStallHandler.eStallType.OTHER);
                    SwitchView(eUIView.Town_Stall);
                });
        });
    }
}
