/*
 * Groups the guild-info widgets. Display reads the player's guild from GameWorld.MyGuild and fills
 * the name, level, three money labels, the elite count and the experience bar. The open and close
 * actions are write-only properties that attach click handlers to their buttons.
 */
using UnityEngine;

/// <summary>
/// 公會資訊(公會UI)
/// </summary>
[System.Serializable]
public class UIGuildInfoHandle {
	public Collider btnOpen, btnClose;
	public UIBarHandle barExp = new UIBarHandle();

	public UISprite sprGuild;
	public UILabel labGuildName;
	private UITextFormat mFormatGuildName;
	public Collider btnEdit;
	public UILabel labLv, labMoney1, labMoney2, labMoney3, labElite;

	// 格式化文字
	private UITextFormat formatGuildName {
		get { return Utility.GetComponent<UILabel, UITextFormat>(labGuildName, mFormatGuildName); }
	}

	// 設定：　開啟時的處理
	public System.Action onOpen {
		set { Utility.SetOnClick(btnOpen, value); }
	}

	// 設定：　關閉的時的處理
	public System.Action onClose {
		set { Utility.SetOnClick(btnClose, value); }
	}

	/// <summary>
	/// 顯示公會資訊
	/// </summary>
	public void Display() {
		GameGuild _guild = GameWorld.MyGuild;
		// The guild name and global ID are formatted through the UITextFormat on the name label.
		string _guildName = Utility.GetText (0, formatGuildName, _guild.Name, _guild.GlobalID);
		Utility.setUILabelText (labGuildName, _guildName);
		Utility.setUILabelText(labLv, _guild.Level);
		Utility.setUILabelText(labMoney1, _guild.Money1);
		Utility.setUILabelText(labMoney2, _guild.Money2);
		Utility.setUILabelText(labMoney3, _guild.Money3);
		Utility.setUILabelText(labElite, _guild.Elite);
		// The bar is filled from the guild's current and maximum experience.
		barExp.Display(_guild.CurExp, _guild.MaxExp);
	}
}
