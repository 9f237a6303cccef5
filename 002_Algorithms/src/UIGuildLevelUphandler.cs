/*
 * Handles the guild level-up dialog. Display fills one label from BattleResult and another from
 * the current guild, shows the feature block only when there is feature text, activates the object
 * and plays its animation.
 */
using UnityEngine;
using System;

/// <summary>
/// 公會升級Handler (公會UI)
/// </summary>
[AddComponentMenu("UIHandler/公會/UIGuildLevelUpHandler (公會升級)")]
public class UIGuildLevelUpHandler : UIHandler {
	public Collider btnClose;

	public UILabel labInfo, labInfoPlus;	// 金錢資訊
	public GameObject goFeatures; // 特色容器(開放出現/消失)
	public UILabel labFeatures; // 公會提升項目
	public UIAnimationGroup anim;

	public event Action onClose;

	protected override bool DoStart () {
		if(base.DoStart()) {
			return true;
		}

		// Before the close button is bound to onClose, DoStart adds Disable and the BattleResult
		// close notification to it.
		onClose += Disable;
		onClose += Singleton<BattleResult>.Instance.NotifyCloseGuildLevelUI; // 通知：　顯示GuildInfoUI
		SetOnClick(btnClose, onClose);
		return false;
	}

	public void Display() {
		DoStart ();

		BattleResult _result = Singleton<BattleResult>.Instance;
		SetText (labInfo, labInfo.GetComponent<UITextFormat> (), _result.GetGuildLevel (), _result.GetMaxHeroLevel (), _result.GetGuildManual (), _result.GetGuildManualMax ());

		GameGuild _guild = GameWorld.MyGuild;
		SetText(labInfoPlus, labInfoPlus.GetComponent<UITextFormat>(), _guild.Level, _guild.GetHeroLevelMax(), _guild.CurManual, _guild.MaxManual);
		// 公會升級能力開放
		string _featuresTxt = Singleton<BattleResult>.Instance.GetGuildUpLevelInfo();
		// Null feature text becomes empty, and the same check hides goFeatures when there is
		// nothing to list.
		SetText(labFeatures, string.IsNullOrEmpty(_featuresTxt) ? string.Empty : _featuresTxt);
		goFeatures.SetActive(!string.IsNullOrEmpty(_featuresTxt));

		gameObject.SetActive(true);
		if(anim != null) {
			anim.PlayForward();
		}
	}
}
