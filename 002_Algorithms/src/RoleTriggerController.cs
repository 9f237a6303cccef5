/*
 * Tracks which parts of other characters overlap this object's triggers and reports them through
 * events. A contact counts only if its tag is in the target tag list, it belongs to a different
 * root hierarchy, and it carries a RolePartRegister that has a role controller. bodyEnter and
 * bodyExit report all such contacts. Parts flagged isHitCollider are also kept in mTargets and
 * reported through targetEnter and targetExit. GetTarget and GetAllTarget read that set and drop
 * destroyed parts, and AddAttackFirstColliders adds child objects with AttackCollider components
 * configured from ModelCollider data.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RoleTriggerController : MonoBehaviour {

	/// <summary>
	/// 角色身体碰撞进入
	/// </summary>
	public event Action<MonoGameActor, RolePartRegister> bodyEnter;
	/// <summary>
	/// 角色身体碰撞退出
	/// </summary>
	public event Action<MonoGameActor, RolePartRegister> bodyExit;

	/// <summary>
	/// 角色可选择部位进入
	/// </summary>
	public event Action<MonoGameActor, RolePartRegister> targetEnter;
	/// <summary>
	/// 角色可选择部位退出
	/// </summary>
	public event Action<MonoGameActor, RolePartRegister> targetExit;

	/// <summary>
	/// 距离目标的集合
	/// </summary>
	private Dictionary<RolePartRegister, MonoGameActor> mTargets = new Dictionary<RolePartRegister, MonoGameActor>();

	/// <summary>
	/// Tags are compared exactly. While this list is empty, every contact fails the filter.
	/// </summary>
	private List<string> mTargetTags = new List<string>();

	/// <summary>
	/// 获取使用所连接的目标个数
	/// </summary>
	/// <value>The target count.</value>
	public int targetCount {
		get {
			return mTargets.Count;
		}
	}

	public List<string> targetTagss {
		get {
			return mTargetTags;
		}
	}

	public void ClearTargetTag() {
		mTargetTags.Clear();
	}

	/// <summary>
	/// Null or empty tags are ignored, but duplicates are kept.
	/// </summary>
	public void AddTargetTag(string iTag) {
		if (!string.IsNullOrEmpty(iTag)) {
			mTargetTags.Add(iTag);
		}
		
	}

	public void Start() {
	}
	/// <summary>
	/// 碰撞进入
	/// </summary>
	void OnTriggerEnter(Collider iCollider) {
		if (!enabled) {
			return;
		}
		// Skips colliders in this character's own hierarchy, so its own parts never count as
		// targets.
		if (iCollider.transform.root == gameObject.transform.root) {
			return;
		}
		if (!IsAttackTarget(iCollider.transform.tag)) {
			return;
		}
		RolePartRegister lTargetPart = iCollider.gameObject.GetComponent<RolePartRegister>();
		if (lTargetPart == null) {
			return;
		}
		RoleController lController = lTargetPart.roleController;
		if (lController == null || iCollider.gameObject == gameObject) {
			return;
		}
		// bodyEnter fires on every qualifying entry, even for a part already tracked. targetEnter
		// fires only when a hit part is first added.
		InvokeEvent(bodyEnter, (MonoGameActor)lController, lTargetPart);
		if (lTargetPart.isHitCollider && !mTargets.ContainsKey(lTargetPart)) {
			mTargets.Add(lTargetPart, lController);
			InvokeEvent(targetEnter, (MonoGameActor)lController, lTargetPart);
		}
	}

	bool IsAttackTarget(string iTag) {
		foreach (var item in mTargetTags) {
			if (item == iTag) {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// 碰撞退出
	/// </summary>
	void OnTriggerExit(Collider iCollider) {
		if (!enabled) {
			return;
		}
		RolePartRegister lTargetPart = iCollider.gameObject.GetComponent<RolePartRegister>();
		if (lTargetPart != null) {
			RoleController lController = lTargetPart.roleController;
			// bodyExit uses the same tag and root filters as entry. The removal below checks only
			// isHitCollider, the controller and membership, so a tracked part is dropped even if
			// its tag changed after it entered.
			if (lController != null && iCollider.transform.root != gameObject.transform.root && IsAttackTarget(iCollider.transform.tag)) {
				InvokeEvent(bodyExit, (MonoGameActor)lController, lTargetPart);
			}
			if (lTargetPart.isHitCollider && lController != null && mTargets.ContainsKey(lTargetPart)) {
				mTargets.Remove(lTargetPart);
				InvokeEvent(targetExit, (MonoGameActor)lController, lTargetPart);
			}
		}
	}
	/// <summary>
	/// 获取目标,获取不到返回null
	/// </summary>
	public KeyValuePair<RolePartRegister, MonoGameActor> GetTarget() {
		// Returns the first live entry in dictionary order, or a pair of two nulls when none is
		// left. Destroyed parts found before it compare equal to null; they are collected and
		// removed after the loop, because the dictionary cannot change during enumeration.
		List<KeyValuePair<RolePartRegister, MonoGameActor>> lKeepInList = null;
		KeyValuePair<RolePartRegister, MonoGameActor> lKeyPair = new KeyValuePair<RolePartRegister, MonoGameActor>(null, null);
		foreach (KeyValuePair<RolePartRegister, MonoGameActor> lData in mTargets) {
			if (lData.Key == null) {
				if (lKeepInList == null) {
					lKeepInList = new List<KeyValuePair<RolePartRegister, MonoGameActor>>();
				}
				lKeepInList.Add(lData);
				continue;
			}
			lKeyPair = lData;
			break;
		}
		if (lKeepInList != null) {
			foreach (KeyValuePair<RolePartRegister, MonoGameActor> lKeyValue in lKeepInList) {
				mTargets.Remove(lKeyValue.Key);
			}
		}

		return lKeyPair;
	}

	/// <summary>
	/// 获取所有目标,获取不到返回空数组
	/// </summary>
	public KeyValuePair<RolePartRegister, MonoGameActor>[] GetAllTarget() {
		// Uses the same purge as GetTarget but collects every live entry. With nothing tracked,
		// the result is an empty array.
		List<KeyValuePair<RolePartRegister, MonoGameActor>> lKeepInList = null;
		List<KeyValuePair<RolePartRegister, MonoGameActor>> lTargets = new List<KeyValuePair<RolePartRegister, MonoGameActor>>();
		foreach (KeyValuePair<RolePartRegister, MonoGameActor> lData in mTargets) {
			if (lData.Key == null) {
				if (lKeepInList == null) {
					lKeepInList = new List<KeyValuePair<RolePartRegister, MonoGameActor>>();
				}
				lKeepInList.Add(lData);
				continue;
			}
			lTargets.Add(lData);
		}
		if (lKeepInList != null) {
			foreach (KeyValuePair<RolePartRegister, MonoGameActor> lKeyValue in lKeepInList) {
				mTargets.Remove(lKeyValue.Key);
			}
		}

		return lTargets.ToArray();
	}
	/// <summary>
	/// 获取指定角色的部位
	/// </summary>
	public List<RolePartRegister> GetPartData(MonoGameActor iRoleController) {
		// Unlike the getters above, this does not purge destroyed entries, so a destroyed part can
		// still appear in the result.
		List<RolePartRegister> lPartDatas = new List<RolePartRegister>();
		foreach (KeyValuePair<RolePartRegister, MonoGameActor> lData in mTargets) {
			if (lData.Value == iRoleController) {
				lPartDatas.Add(lData.Key);
			}
		}
		return lPartDatas;
	}
	/// <summary>
	/// 判断目标是否在范围之内
	/// </summary>
	public bool InRange(RolePartRegister iTarget) {
        if (iTarget == null) {
            return false;
        }
		return mTargets.ContainsKey(iTarget);
	}




	/// <summary>
	/// 触发事件
	/// </summary>
	private void InvokeEvent<T, U>(Action<T, U> iEvent, T iData, U iData2) {
		if (iEvent != null) {
			iEvent(iData, iData2);
		}
	}

	/// <summary>
	/// Creates one child object per ModelCollider, named after its collider type. A null list is
	/// ignored.
	/// </summary>
	public void AddAttackFirstColliders(List<ModelCollider> _AttackFirstColliders) {

		if (_AttackFirstColliders == null) {
			return;
		}
		foreach (ModelCollider item in _AttackFirstColliders) {
			GameObject lObject = new GameObject(item.colliderType.ToString());
			// The rotation is set before parenting, and assigning transform.parent keeps world
			// rotation, so startAngle turns the object about world up. The offset is set after
			// parenting, so it is local to this object.
			lObject.transform.rotation = Quaternion.AngleAxis(item.startAngle, Vector3.up);
			lObject.transform.parent = transform;
			Vector3 offset = Vector3.zero;
			// Box entries read their offset as BoxModelCollider; every other type is read as
			// SectorModelCollider.
			if (item.colliderType == eModelColliderType.Box) {
				offset = (item as BoxModelCollider).offset;
			}
			else {
				offset = (item as SectorModelCollider).offset;
			}
			lObject.transform.localPosition = offset;
			AttackCollider lAttackCollider = lObject.AddComponent<AttackCollider>();
			lAttackCollider.SetColliderData(item);
		}
	}
}
