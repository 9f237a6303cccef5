/*
 * Handles the guild-info panel. Display runs DoStart, shows two money labels and the guild level,
 * fills the hero icons with the guild's battle heroes and refreshes the embedded info dialog.
 * Clicking any hero icon switches to the hero team view, whatever part or hero was clicked.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 公會資訊Handler (公會UI)
/// </summary>
[AddComponentMenu("UIHandler/公會/UIGuildInfoHandler (公會資訊)")]
public class UIGuildInfoHandler : UIHandler {
	public Collider btnSetting;
	public UIGuildInfoHandle handleInfoDialog = new UIGuildInfoHandle();

	public UISprite sprGuild;
	public UILabel labMoney1, labMoney3, labLv;
	private UIHeroIconBattleHandle handleHeroIcons;

	private Dictionary<eSetting, UIBtnWithEnumHandler> mDictSettingBtn;

	private Dictionary<eSetting, UIBtnWithEnumHandler> dictSettingBtn {
		get {
			if(mDictSettingBtn == null) {
				// The setting buttons are gathered once, keyed by each button's cached value cast
				// to eSetting.
				mDictSettingBtn = this.GetHandlers<eSetting, UIBtnWithEnumHandler>(
					gameObject,
					(_iHandler)=>{
					return new UIEnumMode<eSetting>() {
						enumMode = _iHandler.handle.enumMode,
						enumValue = (eSetting)_iHandler.handle.cacheValue,
					};
				}, eEnumMode.Setting);
			}

			return mDictSettingBtn;
		}
	}

	protected override bool DoStart () {
		if(base.DoStart()) {
			return true;
		}

		// The icon handle is only created if missing. Its click callback is then reassigned each
		// time setup runs.
		if(handleHeroIcons == null) {
			handleHeroIcons = new UIHeroIconBattleHandle(gameObject);
		}
		handleHeroIcons.onClickWithEnum = OnClickHeroIcon;
		return false;
	}

	/// <summary>
	/// 顯示公會資訊
	/// </summary>
	public void Display() {
		DoStart ();
		DisplayMoney (labMoney1, labMoney3);
		SetText(labLv, GameWorld.MyGuild.Level); // ##修正 20150122

		// 公會持有的英雄
		GameHero[] _heros = GameWorld.MyGuild.GetBattleHeroArray();
		handleHeroIcons.Display(_heros);

		handleInfoDialog.Display();
	}

	private void OnClickHeroIcon(ePart iPart, HeroIconAdapter iHero) {
		SwitchView(eUIView.HeroTeam); // ##修正 20150106
	}
}
