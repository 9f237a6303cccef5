/*
 * One row in the friend grid. Display stores the GameGuild, fetches the data controller, fills the
 * labels and icons, and wires the row's buttons. The delete button records the row as the target,
 * then sends a delete or an unblock request depending on the list shown. It passes the main
 * handler's UpdateAllCell so the grid redraws once the refreshed list arrives.
 */
using UnityEngine;

public class UIFriend_Cell_Info : UIDisplayHandler<GameGuild> {

    public UIFriendMainHandler FriendMainHandler;
    public UnityEngine.Collider BTN_Friend;
    public UISprite HeroIcon;
    public UISprite HeroBg;
    public UILabel FriendLevel;
    public UISprite KingdomIcon;
    public UILabel CorpsLabel;
    public UILabel Name;
    public UILabel TimeStatus;
    public UILabel FriendID;
    public UnityEngine.Collider BTN_Delete;

    private UIFriendDataController mFriendDC;
    private GameGuild mGameGuild;

    public override void Display(GameGuild iCell) {
        mGameGuild = iCell;
        mFriendDC = this.GetHandler<UIFriendDataController>();
        DefaultDisplay();
        SetBtnOnClick();
    }

    private void DefaultDisplay() {
        
        SetText(TimeStatus, TimeChangeToStr(mGameGuild.Class_Friend.OfflineSecond));
        SetText(CorpsLabel, "軍團名稱");
        SetText(FriendLevel, Singleton<GameText>.Instance.GetText(eGameText.LEVEL, mGameGuild.Level));
        SetText(Name, mGameGuild.Name);
        SetText(FriendID, Singleton<GameText>.Instance.GetText(eGameText.ID, mGameGuild.GlobalID));

        // Without a captain hero, the icon and background are left as they were.
        if (mGameGuild.CaptainHero == null) return;
        SetTexture(HeroIcon, mGameGuild.CaptainHero.GetIcon());
        SetTexture(HeroBg, mGameGuild.CaptainHero.GetBagIconBgSpriteID());
    }

    private void SetBtnOnClick() {
        SetOnClick(BTN_Friend, FriendOnClick);
        SetOnClick(BTN_Delete, FriendDeleteOnClick);
    }

    private string TimeChangeToStr(long _lastLoginTime) {
        // Plain number text: 3600 becomes "3600".
        return _lastLoginTime.ToString();
    }

    private void FriendOnClick() {
        mFriendDC.SetTargetGuild(mGameGuild);

        if (mFriendDC.nowListType != UIFriendDataController.eFriendListType.BLOCK) {
        }
    }

    private void FriendDeleteOnClick() {
        // The target must be set before sending, because the result handlers remove mTargetGuild
        // from the local lists.
        mFriendDC.SetTargetGuild(mGameGuild);
        if (mFriendDC.nowListType != UIFriendDataController.eFriendListType.BLOCK) {
            mFriendDC.UI_SendDeleteFriend(mGameGuild.GlobalID, FriendMainHandler.UpdateAllCell);
        } else {
            mFriendDC.UI_SendOffShieldFriend(mGameGuild.GlobalID, FriendMainHandler.UpdateAllCell);
        }
    }
}
