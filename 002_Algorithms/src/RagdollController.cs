/*
 * Switches ragdoll physics: the setter flips every child Rigidbody's kinematic flag and the parent
 * Animator together, in opposite directions.
 */
using UnityEngine;

/// <summary>
/// 布娃娃: 启用时骨骼刚体受物理影响, 动画停止
/// </summary>
public class RagdollController : MonoBehaviour
{
    private bool mEnableRagdoll = true;

    public bool enableRagdoll
    {
        get { return mEnableRagdoll; }
        // The field starts true, but nothing changes until this setter runs, so the getter can
        // report true before any body has been made non-kinematic.
        set
        {
            mEnableRagdoll = value;
            foreach (Rigidbody _Rigidbody in GetComponentsInChildren<Rigidbody>())
            {
                _Rigidbody.isKinematic = !value;
            }
            Animator _Animator = GetComponentInParent<Animator>();
            if (_Animator != null)
            {
                _Animator.enabled = !value;
            }
        }
    }
}
