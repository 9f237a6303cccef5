/*
 * Moves the camera in the 3D guide scene. On start it snaps the camera root to the first hero
 * point and starts a rotation tween. MoveCamera stops that rotation and tweens the camera from an
 * anchor to the chosen hero point. The anchor is a separate object created on demand next to the
 * camera root, and it is synced to the root's current pose before each move, so the move begins
 * where the camera is. The move tween's onFinished delegate calls TweenCamera, which starts the
 * rotation again after every move.
 */
using UnityEngine;

/// <summary>
/// 3D場景：
/// 英雄外貌
/// </summary>
public class UIGuide3DHandler : UIHandler
{
	public GameObject goCameraRoot;
	private TweenTransform mMoveCamera;
	private TweenRotation mTweenCamera;
	private Transform mTransAnchorCamera;

	// 鏡頭目標物件：全身、HUD
	public Transform transCameraHero1;
	public Transform transCameraHero2;
	public Transform transCameraHero3;

	private TweenTransform moveCamera {
		get {
			if (mMoveCamera == null) {
				mMoveCamera = gameObject.GetComponentInChildren<TweenTransform>();
			}

			return mMoveCamera;
		}
	}

	private TweenRotation tweenCamera {
		get {
			if (mTweenCamera == null) {
				mTweenCamera = gameObject.GetComponentInChildren<TweenRotation>();
			}

			return mTweenCamera;
		}
	}

	private Transform transAnchorCamera {
		get {
			if (mTransAnchorCamera == null) {
				// The anchor is created on first use and parented to the camera root's parent, so
				// copying the root's transform onto it puts both in the same space.
				GameObject go = new GameObject("AnchorCamera");
				go.transform.parent = goCameraRoot.transform.parent;
				mTransAnchorCamera = go.transform;
			}

			return mTransAnchorCamera;
		}
	}

	protected override bool DoStart()
	{
		if (base.DoStart()) {
			return true;
		}

		SetEventDelegate(moveCamera.onFinished, TweenCamera, eEventDelegateType.Delegate);
		SameTransform (goCameraRoot.transform, GetTransCamera (ePart.Part_0));
		TweenCamera ();
		return false;
	}

	// 鏡頭移動到指定定點
	public void MoveCamera(ePart iPart) {
		tweenCamera.enabled = false;
		SetTransAnchorCamera();
		moveCamera.from = transAnchorCamera;
		moveCamera.to = GetTransCamera(iPart);
		moveCamera.ResetToBeginning();
		moveCamera.PlayForward();
	}

	/// <summary>
	/// 鏡頭繞行場景
	/// </summary>
	private void TweenCamera() {
		tweenCamera.PlayForward();
	}

	// 鏡頭返回待機位置
	private void SetTransAnchorCamera() {
		SameTransform(transAnchorCamera, goCameraRoot.transform);
	}

	// 取值： 英雄定點
	private Transform GetTransCamera(ePart iPart) {
		switch (iPart) {
		case ePart.Part_0: return transCameraHero1;
		case ePart.Part_1: return transCameraHero2;
		case ePart.Part_2: return transCameraHero3;
		}

		// Any part other than Part_0 to Part_2 returns null, and that null becomes the move
		// target.
		return null;
	}
}
