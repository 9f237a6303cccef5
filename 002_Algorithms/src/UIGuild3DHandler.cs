/*
 * Controls the 3D guild scene: a draggable camera, a full-screen touch collider, an optional blur
 * effect and a set of NPC handlers keyed by their enum. The NPC dictionary is built on first
 * access, and each per-NPC operation looks the NPC up by enum and does nothing when the enum is
 * absent. One transform tween moves the camera. Before a forward move, an anchor object copies the
 * drag camera's pose, and the return trip plays the tween in reverse starting from that anchor.
 * Destroying the component raises onDestroy so listeners can close their menus.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 3D場景：
/// 公會base地圖
/// 設施
/// 英雄NPC(直接呼叫UI功能)
/// </summary>
[AddComponentMenu("UIHandler/3D UI/UIGuild3DHandler (公會場景)")]
public class UIGuild3DHandler : UIHandler {
	public DragWithMouse dragCamera; // 拖拉移動鏡頭
	private BlurEffect mBlurCamera; // 鏡頭模糊效果
	public TweenTransform tweenCamera; // 鏡頭移動效果
	public Collider colliderTouch; // 全螢幕Touch區域(NPC3D)
	public Transform transNpcForward; // NPC前進定點
	private Transform mTransAnchorCamera; // 鏡頭錨定點

	// NPC分類處理
	private Dictionary<eGuildNPC, UIGuildNPCHandler> mDictNpc;
	// 選到的NPC
	public UIGuildNPCHandler curNpc;

	// 解構元： 通知關閉選單
	public event Action onDestroy;

	// 取值： 模糊畫面功能
	public BlurEffect blurCamera {
		get {
			// The blur effect is looked up under the drag camera only while none is cached. It
			// stays null if there is no drag camera or no BlurEffect under it.
			if(mBlurCamera == null && dragCamera != null) {
				mBlurCamera = dragCamera.GetComponentInChildren<BlurEffect>();
			}
			return mBlurCamera;
		}
	}

	// 取值： 鏡頭錨點
	private Transform transAnchorCamera {
		get {
			if(mTransAnchorCamera == null) {
				GameObject go = new GameObject("AnchorCamera");
				go.transform.parent = dragCamera.transform.parent;
				mTransAnchorCamera = go.transform;
			}

			return mTransAnchorCamera;
		}
	}

	// 取值：　NPC系統
	private Dictionary<eGuildNPC, UIGuildNPCHandler> dictNpc {
		get {
			if(mDictNpc == null) {
				// The dictionary is built once from the handlers found under this object and keyed
				// by each handler's enumNpc. Later reads reuse the cached dictionary.
				mDictNpc = this.GetHandlers<eGuildNPC, UIGuildNPCHandler>(
					gameObject,
					(_iHandler)=>{
					return new UIEnumMode<eGuildNPC>() {
						enumMode = eEnumMode.GuildNPC,
						enumValue = _iHandler.enumNpc,
					};
				}, eEnumMode.GuildNPC);
			}

			return mDictNpc;
		}
	}

	// 設定：　NPC點擊處理
	public Action<UIGuildNPCHandler> onClickNpc {
		// This property is write-only. Assigning it gives the same callback to every NPC's
		// onSwitchView and forces the dictionary to be built.
		set {
			foreach (KeyValuePair<eGuildNPC, UIGuildNPCHandler> _iPair in dictNpc) {
				_iPair.Value.onSwitchView = value;
			}
		}
	}

	// 取值：　所選的NPC類型
	public eGuildNPC curNpcEnum {
		get {
			// With no NPC selected this returns None, which the controller compares against to
			// tell that nothing is selected.
			if(curNpc == null) {
				return eGuildNPC.None;
			}

			return curNpc. enumNpc;
		}
	}

	protected override bool DoStart()
	{
		if (base.DoStart()) {
			return true;
		}

		SetTransAnchorCamera ();
		return false;
	}

	/// <summary>
	/// 解構元： 通知關閉選單
	/// </summary>
	private void OnDestroy() {
		if(onDestroy != null) {
			onDestroy();
		}
	}

	/// <summary>
	/// 開放NPC功能
	/// </summary>
	/// <param name="iENpc"></param>
	/// <param name="iEnable"></param>
	public void EnableNpc(eGuildNPC iENpc, bool iEnable) {
		// Unknown enums are ignored here. The other lookups handle them the same way: GetEnableNpc
		// reports false and GetSwitchViewEffectType reports None.
		if(dictNpc.ContainsKey(iENpc)) {
			dictNpc[iENpc].enableNpc = iEnable;
		}
	}

	// 取值：　NPC開放狀態
	public bool GetEnableNpc(eGuildNPC iENpc) {
		if(dictNpc.ContainsKey(iENpc)) {
			return dictNpc[iENpc].enableNpc;
		}

		return false;
	}

	// 設定： Touch區域
	public void EnableColliderTouch(bool iEnable) {
		if(colliderTouch != null) {
			colliderTouch.enabled = iEnable;
		}
	}

	// 設定： 拖曳鏡頭功能
	public void EnableDragCamera(bool iEnable) {
		if(dragCamera != null) {
			dragCamera.enabled = iEnable;
		}
	}

	// 設定： 模糊畫面功能
	public void EnableBlurCamera(bool iEnable) {
		if(blurCamera != null) {
			blurCamera.enabled = iEnable;
		}
	}

	// 取值： 播放效果種類
	public UIGuildNPCHandler.eSwitchViewEffect GetSwitchViewEffectType(eGuildNPC iENpc) {
		if(dictNpc.ContainsKey(iENpc)) {
			return dictNpc[iENpc].enumEffect;
		}

		return UIGuildNPCHandler.eSwitchViewEffect.None;
	}
	
	/// <summary>
	/// 點NPC，鏡頭前進
	/// </summary>
	public void CameraForwardToNPC(eGuildNPC iENpc, EventDelegate.Callback OnFinish = null) {
		// The finish callback is assigned even when the NPC is not in the dictionary, but in that
		// case no tween is started.
		SetEventDelegate(tweenCamera.onFinished, OnFinish, eEventDelegateType.Delegate);
		if(dictNpc.ContainsKey(iENpc)) {
			// The current camera pose is captured before playing. CameraBackToGuild sets this
			// anchor as the tween's start and plays in reverse, so the camera ends where the drag
			// camera was.
			SetTransAnchorCamera();
			tweenCamera.to = dictNpc[iENpc].transCameraForward;
			tweenCamera.ResetToBeginning();
			tweenCamera.PlayForward();
		}
	}

	/// <summary>
	/// 關閉NPC，鏡頭返回錨點
	/// </summary>
	public void CameraBackToGuild(EventDelegate.Callback OnFinish = null) {
		SetEventDelegate(tweenCamera.onFinished, OnFinish, eEventDelegateType.Delegate);
		tweenCamera.from = transAnchorCamera.transform;
		tweenCamera.ResetToBeginning();
		tweenCamera.PlayReverse();
	}

	/// <summary>
	/// 點NPC，NPC前進定點
	/// </summary>
	/// <param name="iENpc"></param>
	public void NpcForwardToCamera(eGuildNPC iENpc) {
		if(dictNpc.ContainsKey(iENpc)) {
			dictNpc[iENpc].SetNpcTrans(transNpcForward);
		}
	}

	/// <summary>
	/// 關閉NPC，NPC返回錨點
	/// </summary>
	/// <param name="iENpc"></param>
	public void NpcBackToOriginal(eGuildNPC iENpc) {
		if(dictNpc.ContainsKey(iENpc)) {
			dictNpc[iENpc].ResetNpcTrans();
		}
	}

	private void SetTransAnchorCamera() {
		// Copies the drag camera's pose onto the anchor. It is called at start and before each
		// forward move.
		SameTransform(transAnchorCamera, dragCamera.transform);
	}

	// 取值： NPC HUD 座標
	public Dictionary<eGuildNPC, Transform> GetNpcHudTrans() {
		// Builds a new dictionary on each call that maps every NPC enum to that NPC's HUD
		// transform.
		Dictionary<eGuildNPC, Transform> _dictPos = new Dictionary<eGuildNPC, Transform>();
		foreach(KeyValuePair<eGuildNPC, UIGuildNPCHandler> _iPair in dictNpc) {
			_dictPos.Add(_iPair.Key, _iPair.Value.transHUD);
		}

		return _dictPos;
	}
}
