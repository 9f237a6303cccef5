/*
 * Switches to the hero-creation view on start. When the switch reports back with that view, the
 * view's hero-select click is wired to move the 3D guide camera to the clicked part.
 */
using UnityEngine;

/// <summary>
/// 新手教學UI
/// </summary>
public class UIGuideController : UIHandler
{
	public UIGuide3DHandler handlerGuide3D; // 3D場景控制者

	private UICreateHeroHandler handlerUI;

	protected override bool DoStart() {
		if (base.DoStart()) {
			return true;
		}

		Singleton<UIManager>.Instance.SwitcView (eUIView.CreateHero, OnSwitchViewFinish);
		return false;
	}

	private void OnSwitchViewFinish (UIHandler iUI, bool iIsSwitch) {
		if (iUI.view == eUIView.CreateHero) {
			handlerUI = iUI as UICreateHeroHandler;
			handlerUI.onClickSelectHero = (ePart _iPart, HeroCreateData _iHero)=>{
				handlerGuide3D.MoveCamera(_iPart);
			};
		}
	}
}
