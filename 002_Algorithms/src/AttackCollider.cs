/*
 * Detects when other characters' parts enter or leave this character's attack area. Each frame it
 * checks every RolePartRegister in the scene against the area. It compares the result with the set
 * of colliders inside the area on the previous frame. On a change it sends OnTriggerEnter or
 * OnTriggerExit with that collider to the RoleTriggerController found in its parents. Nothing is
 * checked until SetColliderData supplies the area shape.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 角色身上的攻击范围: 每帧在平面上检查其他角色的部位是否进入范围,
/// 进入或离开时通知角色的RoleTriggerController(OnTriggerEnter/OnTriggerExit)
/// </summary>
public class AttackCollider : MonoBehaviour
{
    private ModelCollider mModelCollider;
    /// <summary>
    /// Colliders that were inside the area on the previous check; an enter message is sent only
    /// once until the matching exit.
    /// </summary>
    private List<Collider> mInside = new List<Collider>();

    public void SetColliderData(ModelCollider iModelCollider)
    {
        mModelCollider = iModelCollider;
    }

    void Update()
    {
        RoleTriggerController _Trigger = GetComponentInParent<RoleTriggerController>();
        if (mModelCollider == null || _Trigger == null)
        {
            return;
        }

        // Walks backwards so RemoveAt doesn't skip entries. This drops colliders that have been
        // destroyed, which compare equal to null in Unity.
        for (int i = mInside.Count - 1; i >= 0; i--)
        {
            if (mInside[i] == null)
            {
                mInside.RemoveAt(i);
            }
        }

        foreach (RolePartRegister _Part in FindObjectsOfType<RolePartRegister>())
        {
            // Parts under the same root object belong to this character and are never treated as
            // targets.
            if (_Part.transform.root == transform.root)
            {
                continue;
            }
            Collider _Collider = _Part.GetComponent<Collider>();
            if (_Collider == null)
            {
                continue;
            }
            // An inactive part counts as outside. If it was inside before, it gets an exit
            // message.
            bool _Hit = _Part.gameObject.activeInHierarchy && IsHit(_Part.transform.position);
            bool _WasInside = mInside.Contains(_Collider);
            if (_Hit && !_WasInside)
            {
                mInside.Add(_Collider);
                _Trigger.SendMessage("OnTriggerEnter", _Collider, SendMessageOptions.DontRequireReceiver);
            }
            else if (!_Hit && _WasInside)
            {
                mInside.Remove(_Collider);
                _Trigger.SendMessage("OnTriggerExit", _Collider, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// 世界坐标的点是否在攻击范围内
    /// </summary>
    public bool IsHit(Vector3 iWorldPosition)
    {
        if (mModelCollider == null)
        {
            return false;
        }
        // Moves the point into this object's space by undoing position and rotation only; scale is
        // not applied. The shape's IsHit then tests the local point.
        Vector3 _Local = Quaternion.Inverse(transform.rotation) * (iWorldPosition - transform.position);
        return mModelCollider.IsHit(_Local);
    }
}
