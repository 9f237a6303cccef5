/*
 * Fills one row of a nearby-players list from a GameGuild and wires its clicks. Display stores the
 * guild in nowHero, fills the labels and sprites from it and its captain hero, then calls
 * SetInfoIcon and SetBtnAction; a null guild just hides the row. The status button shows either a
 * PK or a stall icon. Clicking it either moves and opens the battle box, or asks the data
 * controller for the guild's stall goods and then switches to the stall view.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITownAround_Cell_RoleInfo : UIDisplayHandler<GameGuild>
{
    public Collider UI_Player;
    public UILabel Label_Corps;
    public UILabel Label_Name;
    public UISprite UI_Corps;
    public UISprite UI_Hero;
    public UILabel Label_Lv;
    public UILabel Label_Combat;
    public Collider BTN_Status;
    public UISprite BTN_Icon_PK;
    public UISprite BTN_Icon_Stall;
    public GameObject UI_Box_Players_Battle;
    public Transform Target_Box_Hero_Info;
    public Transform Target_Box_Battle;
    GameGuild nowHero;
    UITownDataController mTownDC;
    public override void Display(GameGuild iCell)
    {
        mTownDC = GetHandler<UITownDataController>();
        nowHero = iCell;
        // A null cell hides the row and skips the icon and click setup, so SetInfoIcon and
        // SetBtnAction read nowHero without a null check of their own.
        if (nowHero != null)
        {
            gameObject.SetActive(true);
            SetText(Label_Corps, nowHero.Name);
            SetTexture(UI_Corps, nowHero.CaptainHero.GetIcon());
            SetText(Label_Lv, nowHero.Level);
            SetText(Label_Name, nowHero.Name);
            SetText(Label_Combat, nowHero.CaptainHero.GetCombatAmount().ToString());
            SetTexture(UI_Hero, nowHero.CaptainHero.GetIcon());

            SetInfoIcon();
            SetBtnAction();
        }
        else { gameObject.SetActive(false); }
    }
    public void SetBtnAction()
    {
        // The handlers read the nowHero field when clicked, not when wired, so they act on
        // whichever guild the row shows at that moment.
        SetOnClick(UI_Player, () =>
        {
            Singleton<UIManager>.Instance.DisplayTeamDialog(nowHero, UIManager.eTeamDialogType.AROUND_CLICK, Target_Box_Hero_Info);
        });
        SetOnClick(BTN_Status, () =>
        {
            if (nowHero.IsPK)
            {
                UI_Box_Players_Battle.transform.position = Target_Box_Battle.position;
                UI_Box_Players_Battle.SetActive(true);
            }
            else if (nowHero.IsShop)
            {
                // The view switch waits for the stall goods reply, and the stall type is set to
                // OTHER before the switch.
                mTownDC.UI_SendFindStallGoodsList(nowHero.GlobalID, () =>
                    {
                        mTownDC.SetStallType(UITownStallHandler.eStallType.OTHER);
                        SwitchView(eUIView.Town_Stall);
                    });
            }
        });
    }
    private void OnFindStallGoodsListResult(System.Collections.Generic.List<StallGoods> _goods)
    {
        Singleton<MsgHandler>.Instance.FindStallGoodsListResult -= OnFindStallGoodsListResult;
        Singleton<UIManager>.Instance.SetCacheObject(new object[]
        {
            UITownStallHandler.eStallType.OTHER,
            _goods,
            nowHero.GlobalID
        });
    }
    public void SetInfoIcon()
    {
        // PK is tested first, both here and in the click handler, so a guild flagged both PK and
        // shop shows and acts as PK; with neither flag the status button is hidden.
        if (nowHero.IsPK)
        {
            BTN_Status.gameObject.SetActive(true);
            BTN_Icon_PK.gameObject.SetActive(true);
            BTN_Icon_Stall.gameObject.SetActive(false);
        }
        else if (nowHero.IsShop)
        {
            BTN_Status.gameObject.SetActive(true);
            BTN_Icon_PK.gameObject.SetActive(false);
            BTN_Icon_Stall.gameObject.SetActive(true);
        }
        else { BTN_Status.gameObject.SetActive(false); }
    }
}
