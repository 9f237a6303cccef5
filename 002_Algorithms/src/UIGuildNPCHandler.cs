/*
 * Handles one guild NPC in the 3D scene: shows or hides it, turns its switch-view button on or
 * off, and wires that button to a callback according to the chosen effect. Effects starting with
 * Anim play animSwitchView first and pass the NPC handler to the callback only when that tween
 * finishes. The other effects call back right on click.
 */
using UnityEngine;

[AddComponentMenu("UIHandler/3D UI/UIGuildNPCHandler (公會 NPC)")]
public class UIGuildNPCHandler : UIHandler
{
    public enum eSwitchViewEffect
    {
        /// <summary>
        /// The setter for onSwitchView has no case for None, so an NPC with this effect gets no
        /// click handler.
        /// </summary>
        None,
        CameraForwardToNpc,
        NpcForwardToCamera,
        AnimThenNpcForwardToCamera,
        AnimThenShowMenuSub,
        CameraForwardThenShowBigMap,
    }

    public eGuildNPC enumNpc;
    public eUIView enumView = eUIView.None;
    public eSwitchViewEffect enumEffect;
    public GameObject goNPC;
    public Collider btnSwitchView;
    public Transform transHUD;
    public Transform transCameraForward;
    public UITweener animSwitchView;

    public bool enableNpc
    {
        get
        {
            // Returns false if the Unity object has been destroyed, instead of reading
            // activeInHierarchy from it.
            if (gameObject == null)
            {
                return false;
            }

            return gameObject.activeInHierarchy;
        }
        set
        {
            if (gameObject != null)
            {
                gameObject.SetActive(value);
            }
        }
    }

    public bool enableSwitchViewBtn
    {
        get
        {
            if (btnSwitchView == null)
            {
                return false;
            }

            return btnSwitchView.enabled;
        }
        set
        {
            if (btnSwitchView != null)
            {
                btnSwitchView.enabled = value;
            }
        }
    }

    public System.Action<UIGuildNPCHandler> onSwitchView
    {
        set
        {
            switch (enumEffect)
            {
                case eSwitchViewEffect.CameraForwardToNpc:
                case eSwitchViewEffect.NpcForwardToCamera:
                case eSwitchViewEffect.CameraForwardThenShowBigMap:
                    // These effects hand this NPC to the callback on click, without any animation
                    // first.
                    SetOnClick(btnSwitchView, () => { value(this); });
                    break;
                case eSwitchViewEffect.AnimThenNpcForwardToCamera:
                case eSwitchViewEffect.AnimThenShowMenuSub:
                    if (animSwitchView != null)
                    {
                        // The click only starts the tween forward; the callback comes from the
                        // tween's finished event.
                        SetOnClick(btnSwitchView, animSwitchView.PlayForward);
                        SetEventDelegate(animSwitchView.onFinished, () => { value(this); }, eEventDelegateType.Event);
                    }
                    else
                    {
                        // If no tween is assigned, the animated effects fall back to calling back
                        // right on click.
                        SetOnClick(btnSwitchView, () => { value(this); });
                    }
                    break;
            }
        }
    }

    public void SetNpcTrans(Transform iTrans)
    {
        if (goNPC != null)
        {
            SameTransform(goNPC.transform, iTrans);
        }
    }

    public void ResetNpcTrans()
    {
        if (goNPC != null)
        {
            // Only the local position is reset; rotation and scale stay as SetNpcTrans left them.
            goNPC.transform.localPosition = Vector3.zero;
        }
    }
}
