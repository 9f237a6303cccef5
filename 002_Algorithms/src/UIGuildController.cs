/*
 * Coordinates the guild screen. It listens for UI view switches and server messages, and keeps the
 * 3D guild scene and the world-map scene in step with the UI view shown. On start it branches on
 * the UI manager's home view: the stand-alone raid view shows the world map, while the guild view
 * shows the guild scene and registers NPC clicks and message listeners. Each finished view switch
 * stores the new handler in mHandlerUI, which the other methods cast to the guild main handler.
 * Clicking an NPC opens its menu or view and plays its 3D effect. Returning to the guild undoes
 * that effect and clears the selection once the menu is back at None.
 */
using UnityEngine;

/// <summary>
/// 公會UI監聽處理
/// </summary>
public class UIGuildController : UIHandler {
	public UIGuild3DHandler handlerGuild3D; // 3D場景控制者
	public UIWorldMapHandler handlerWorldMap3D; // 世界地圖

	// 播放Town音樂，但未開啟UI，暫存Town有SwitchView，解決Back的問題
	private GameObject mGoGuildHome;
	public GameObject goGuildHome {
		get { return mGoGuildHome; }
		set { mGoGuildHome = value; }
	}

	// 分類管理的UI
	private UIHandler mHandlerUI;
	/// <summary>
	/// Casts the last-switched UI handler to T. The result is null if no handler has been stored
	/// yet or if the handler is not a T.
	/// </summary>
	private T handlerUI<T>() where T : UIHandler {
		return mHandlerUI as T;
	}

	// 載入
	protected override bool DoStart()
	{
		if (base.DoStart()) {
			return true;
		}
		
		if(Singleton<UIManager>.Instance.HOME_VIEW == eUIView.Raid_StandAlone) {
			Singleton<UIManager>.Instance.onSwitchViewFinishEvent += OnSwitchViewFinish;

			Switch3DScene(eScene3D.WorldMap);

			// The callback passed to SwitcView gives goGuildHome to the raid handler once that
			// view is ready.
			Singleton<UIManager>.Instance.SwitcView(eUIView.Raid_StandAlone, (_iHandler, _iSwitch)=>{
				UIRaidMainStandAloneHandler _handler = _iHandler as UIRaidMainStandAloneHandler;
				_handler.goGuildHome = goGuildHome;
			});

		}

		// 從外面直接點畸殘副本，開全螢幕公會再開副本徵兆
		if(Singleton<UIManager>.Instance.HOME_VIEW == eUIView.Guild) {
			Switch3DScene(eScene3D.Guild);
			// 切畫面時的監聽
			Singleton<UIManager>.Instance.onSwitchViewFinishEvent += OnSwitchViewFinish;
			// The handler list below is what OnDestroy later removes, one subscription at a time.
			handlerGuild3D.onDestroy += OnDestroyGuild3D; // 關閉隱藏選單
			// 3D場景： 開啟NPC選單
			handlerGuild3D.onClickNpc = OnClickNpc;
			// 3D場景: 設定拖曳攝影機
			handlerGuild3D.EnableDragCamera(false);
			handlerGuild3D.EnableColliderTouch(true);
			handlerGuild3D.EnableBlurCamera(false);

			// 監聽： 切到三結合畫面
			Singleton<MsgHandler>.Instance.EnterHeroExchangeSoulResult += SwitchViewOfSoul;
			// 監聽： 切到偵訊畫面
			Singleton<MsgHandler>.Instance.EnterHeroSearchResult += SwitchViewOfSearch;

			// 要先註冊監聽，才有辦法執行＠_＠"
			Singleton<MsgHandler>.Instance.HeroGetFixRecruitList += EnablGuildNpcOfFixRecruit;
			
			// 升級時，直接顯示升級畫面
			if(Singleton<BattleResult>.Instance.IsOpenHeroExpUI()) {
				handlerGuild3D.EnableBlurCamera(true);
				SwitchView(eUIView.HeroUpgrade);
			}else{
				SwitchView(Singleton<UIManager>.Instance.HOME_VIEW);
			}
		}

		return false;
	}

	/// <summary>
	/// 關閉時清空監聽
	/// </summary>
	private void OnDestroy() {
		// Every MsgHandler and UIManager subscription made in DoStart is removed here, so the
		// singletons stop calling into this controller.
		Singleton<UIManager>.Instance.onSwitchViewFinishEvent -= OnSwitchViewFinish;
		Singleton<MsgHandler>.Instance.EnterHeroExchangeSoulResult -= SwitchViewOfSoul;
		Singleton<MsgHandler>.Instance.EnterHeroSearchResult -= SwitchViewOfSearch;
		Singleton<MsgHandler>.Instance.HeroGetFixRecruitList -= EnablGuildNpcOfFixRecruit;
	}

	// 關閉選單
	private void OnDestroyGuild3D () {
		UIGuildMainHandler _handler = handlerUI<UIGuildMainHandler>();

		if(_handler != null) {
			_handler.DisabelNpcHud();
		}
	}

	// 切換場景
	private void Switch3DScene(eScene3D iEnum) {
		// Both scene handlers must be assigned; otherwise neither scene is toggled.
		if(handlerGuild3D == null || handlerWorldMap3D == null) {
			return;
		}

		switch(iEnum) {
		case eScene3D.Guild:
			if(handlerGuild3D != null) {
				handlerGuild3D.gameObject.SetActive(true);
			}
			if(handlerWorldMap3D != null) {
				handlerWorldMap3D.gameObject.SetActive(false);
			}
			break;
		case eScene3D.WorldMap:
			if(handlerGuild3D != null) {
				handlerGuild3D.gameObject.SetActive(false);
			}
			if(handlerWorldMap3D != null) {
				handlerWorldMap3D.gameObject.SetActive(true);
			}
			break;
		}
	}
	
	/// <summary>
	/// 公會UI： 切換view
	/// </summary>
	/// <param name="iUI"></param>
	private void OnSwitchViewFinish(UIHandler iUI, bool iIsSwitch) {
		// The handler is stored before the branch, so handlerUI<T>() and OnClickNpc see the newest
		// view.
		mHandlerUI = iUI;

		switch(iUI.view) {
		case eUIView.Guild:	// 公會主要UI
			if(iIsSwitch) {
				// 定點招募的英雄在招募或關閉畫面時清除，回到公會時重新向伺服器要
				DisplayGuildNpc(eGuildNPC.HeroFixRecruit, false); // ##修正 20141020
				// The fixed-recruit NPC stays hidden until HeroGetFixRecruitList fires, which
				// calls EnablGuildNpcOfFixRecruit to show it again.
				CClientSendMessage.SendHeroFixRecruitList();
			}
			OnBackGuild(handlerUI<UIGuildMainHandler>(), iIsSwitch);
			break;
		case eUIView.Raid_StandAlone: // 特殊地圖
			// The raid handler is displayed only when the callback reports no switch.
			if(!iIsSwitch) {
				(mHandlerUI as UIRaidMainStandAloneHandler).Display();
			}
			break;
		default: // Title & Town
			// For any other view, an active guild scene becomes a blurred backdrop, with dragging
			// off and the touch collider on.
			if(handlerGuild3D != null && handlerGuild3D.gameObject.activeInHierarchy) {
				handlerGuild3D.EnableDragCamera(false);
				handlerGuild3D.EnableColliderTouch(true);
				handlerGuild3D.EnableBlurCamera(true);
			}
			break;
		}
	}

	/// <summary>
	/// 畫面切換觸發事件
	/// </summary>
	private void OnClickNpc(UIGuildNPCHandler iNpc) {
		// 返回公會的時候，不會檢察UI直接做回復鏡頭
		if(mHandlerUI == null || mHandlerUI.view != eUIView.Guild) {
			// NPC clicks are ignored unless the guild main view is current.
			return;
		}

		// 點到同一個NPC回復公會場景鏡頭
		if(handlerGuild3D.curNpcEnum == iNpc.enumNpc) {
			// Clicking the NPC that is already selected works as a back action. For example, if
			// curNpc is HeroFixRecruit, a second click on it calls BackToPreView instead of
			// replaying its effect.
			BackToPreView();
		}else{
			// 點到不同的NPC才做事
			handlerGuild3D.EnableDragCamera(false);
			handlerGuild3D.EnableColliderTouch(true);
			// 先做UI
			SwitchViewByNpc(iNpc);
			PlayClickNpc3D(iNpc);
			// 暫存選到的NPC
			handlerGuild3D.curNpc = iNpc;
		}
	}


	/// <summary>
	/// 選到NPC
	/// </summary>
	/// <param name="iNpcHandler"></param>
	private void SwitchViewByNpc(UIGuildNPCHandler iNpcHandler) {
		// 公會礦坑 / 技能進化 / 探險 / 牽絆
		UIGuildMainHandler _handler = handlerUI<UIGuildMainHandler>();
		// There are three outcomes. NPCs with a sub-menu open it and disable their switch button.
		// NPCs whose view is None or Guild open their menu and keep the button enabled. Any other
		// NPC switches to its own view.
		if(_handler.IsContainMenuSub(iNpcHandler.enumNpc)) {
			_handler.SwitchMenu(iNpcHandler.enumNpc);
			iNpcHandler.enableSwitchViewBtn = false;
		}else if(iNpcHandler.enumView == eUIView.None || iNpcHandler.enumView == eUIView.Guild) {
			_handler.SwitchMenu(iNpcHandler.enumNpc);
			iNpcHandler.enableSwitchViewBtn = true;
		}else{
			// 切到另一個畫面＠_＠; 影響是否做切換畫面的3D效果
			SwitchViewByGuildNpcOrMenu(iNpcHandler.enumView);
			iNpcHandler.enableSwitchViewBtn = false;
		}
	}

	/// <summary>
	/// 依照公會中的Npc切換view
	/// </summary>
	/// <param name="iView"></param>
	private void SwitchViewByGuildNpcOrMenu(eUIView iView) {
		switch(iView) {
		case eUIView.Soul:
			// The Soul and HeroQuest views are not opened directly. A request is sent, and
			// SwitchViewOfSoul or SwitchViewOfSearch opens the view when the matching MsgHandler
			// event fires.
			CClientSendMessage.SendEnterHeroExchangeSoul();
			break;
		case eUIView.HeroQuest:
			CClientSendMessage.SendEnterHeroSearch();
			break;
		default:
			SwitchView(iView);
			break;
		}
	}

	/// <summary>
	/// 選到Npc鏡頭效果
	/// </summary>
	private void PlayClickNpc3D(UIGuildNPCHandler iNpcHandler) {
		// Effects without a case here, such as AnimThenShowMenuSub, play no 3D movement.
		switch(iNpcHandler.enumEffect) {
		case UIGuildNPCHandler.eSwitchViewEffect.CameraForwardToNpc:
			handlerGuild3D.CameraForwardToNPC(iNpcHandler.enumNpc);
			break;
		case UIGuildNPCHandler.eSwitchViewEffect.NpcForwardToCamera:
		case UIGuildNPCHandler.eSwitchViewEffect.AnimThenNpcForwardToCamera:
			handlerGuild3D.NpcForwardToCamera(iNpcHandler.enumNpc);
			break;
		case UIGuildNPCHandler.eSwitchViewEffect.CameraForwardThenShowBigMap:
			// The world map replaces the guild scene only after the camera tween finishes, through
			// the tween's finish callback.
			handlerGuild3D.CameraForwardToNPC(iNpcHandler.enumNpc, ()=>{ Switch3DScene(eScene3D.WorldMap); });
			break;
		}
	}

	/// <summary>
	/// 從畫面返回公會時的scene播放行為
	/// </summary>
	private void OnBackGuild(UIGuildMainHandler iUI, bool iIsSwitch) {
		// 升級 / 切『公會』畫面 /　切其他的畫面
		if(iUI == null) {
			return;
		}

		// 公會畫面
		Switch3DScene(eScene3D.Guild);

		// 從NPC鏡頭選單返回;; 礦坑、進化、探險、牽絆直接返回公會
		eGuildNPC _curNpc = handlerGuild3D.curNpcEnum;
		// 顯示公會升級
		if(iIsSwitch && _curNpc == eGuildNPC.None && Singleton<BattleResult>.Instance.IsOpenGuildLevelUI()) {
			iUI.handlerGuildLevelUp.onClose += OnBackGuild;
			iUI.handlerGuildLevelUp.Display();

		}else{
			iUI.handlerGuildLevelUp.Disable();
			if(iIsSwitch) {
				iUI.onClickMenuBtn = SwitchViewByGuildNpcOrMenu;
				iUI.SetNpcHudTrans(handlerGuild3D.GetNpcHudTrans());	// 所有NPC的選單座標
			}

			// 模糊效果(注意：　模糊效果的開啟要在4UI之前; UIGuildLevel會有影響)
			handlerGuild3D.EnableBlurCamera(false);

			// 直接切建築回公會  但選單抑制需要知道建築種類
			if(iIsSwitch && _curNpc == eGuildNPC.None) {
				// With no NPC selected, the None menu opens, and its completion runs
				// OnBackGuild(), which turns dragging back on.
				iUI.SwitchMenu(_curNpc, OnBackGuild);
				return;
			}

			// NPC（永遠不顯示公會畫面）　或　建築
			bool _isContainMenuSub = iUI.IsContainMenuSub(_curNpc);
			// Worked cases: a sub-menu NPC on a real switch stays in its sub-menu. The same NPC
			// without a switch, or any NPC without a sub-menu, plays the 3D return and goes to the
			// None menu.
			if((_isContainMenuSub && !iIsSwitch) || !_isContainMenuSub) {
				// 3D 返回
				PlayBackGuild3D();
				iUI.SwitchMenu(eGuildNPC.None, OnBackGuild);
			}else{
				iUI.SwitchMenu(_curNpc);
			}
		}
	}

	/// <summary>
	/// 公會UI： 返回公會完成時處理
	/// </summary>
	private void OnBackGuild() {
		UIGuildMainHandler _handler = handlerUI<UIGuildMainHandler>();

		// Drag and selection are restored only once the main menu is back at None.
		if(_handler == null || _handler.curMenu != eGuildNPC.None) {
			return;
		}

		handlerGuild3D.EnableDragCamera(true); // 可以拖曳鏡頭
		handlerGuild3D.EnableColliderTouch(false); // 取消點擊NPC的區域
		// 開放NPC的Touch功能
		if(handlerGuild3D.curNpc != null) {
			handlerGuild3D.curNpc.enableSwitchViewBtn = true;
		}
		// 清除NPC選到便利
		handlerGuild3D.curNpc = null;
	}

	/// <summary>
	/// 播放返回公會的鏡頭
	/// </summary>
	private void PlayBackGuild3D() {
		if(handlerGuild3D.curNpc == null) {
			return;
		}

		switch(handlerGuild3D.curNpc.enumEffect) {
		// Each case reverses what PlayClickNpc3D started. The big-map effect also used the camera
		// tween, so it returns the same way.
		case UIGuildNPCHandler.eSwitchViewEffect.CameraForwardToNpc:
			handlerGuild3D.CameraBackToGuild();
			break;
		case UIGuildNPCHandler.eSwitchViewEffect.NpcForwardToCamera:
		case UIGuildNPCHandler.eSwitchViewEffect.AnimThenNpcForwardToCamera:
			handlerGuild3D.NpcBackToOriginal(handlerGuild3D.curNpc.enumNpc);
			break;
		case UIGuildNPCHandler.eSwitchViewEffect.AnimThenShowMenuSub:
			break;
		case UIGuildNPCHandler.eSwitchViewEffect.CameraForwardThenShowBigMap:
			handlerGuild3D.CameraBackToGuild();
			break;
		}
	}

	/// <summary>
	/// 顯示NPC
	/// </summary>
	/// <param name="iNpc"></param>
	private void DisplayGuildNpc(eGuildNPC iNpc, bool iEnable) {
		// The 3D NPC is toggled even when the guild main UI is not current, but its HUD is toggled
		// only when it is.
		handlerGuild3D.EnableNpc(iNpc, iEnable);

		// 顯示NPC HUD
		UIGuildMainHandler _handler = handlerUI<UIGuildMainHandler>();
		if(_handler != null) {
			_handler.DisplayNpcHud(iNpc, iEnable);
		}
	}

	// Protocol： 定點招募開啟NPC功能
	private void EnablGuildNpcOfFixRecruit() {
		DisplayGuildNpc(eGuildNPC.HeroFixRecruit, true);
	}

	/// <summary>
	/// 切到英雄三結合畫面
	/// </summary>
	/// <param name="iData"></param>
	private void SwitchViewOfSoul(ExchangeSoulData iData) {
		// The message data is cached on the UI manager before the view switch.
		Singleton<UIManager>.Instance.SetCacheObject(iData);
		SwitchView(eUIView.Soul);
	}

	/// <summary>
	/// 切到英雄偵訊畫面
	/// </summary>
	/// <param name="iData"></param>
	private void SwitchViewOfSearch(HeroSearchData iData) {
		GameWorld.gUISubType = GameWorld.UISubType.None;	// 偵訊本身，不是定點招募的結果
		Singleton<UIManager>.Instance.SetCacheObject(iData);
		// Besides opening the view, the search result also swaps the 3D backdrop to the world map.
		SwitchView(eUIView.HeroQuest);
		Switch3DScene(eScene3D.WorldMap);
	}

	public enum eScene3D {
		Guild,
		WorldMap,
	}
}
