/*
 * Groups the RolePartRegister components under this object by partGroupID and keeps their
 * rigidbodies disabled until the linked actor dies. Each frame it checks every part and enables
 * the rigidbodies of any part whose GameNpcPart reports IsDie. SetPartData links a whole group to
 * one actor. The other methods apply a tag or layer to every part, or search the groups by actor,
 * group ID or part ID.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class RolePartsController : MonoBehaviour {
	/// <summary>
	/// Filled once in Awake from the children present at that time. Each list keeps the order
	/// GetComponentsInChildren returned.
	/// </summary>
	private Dictionary<int, List<RolePartRegister>> mParts = new Dictionary<int, List<RolePartRegister>>();

	private void Awake() {
		RolePartRegister[] parts = GetComponentsInChildren<RolePartRegister>();
		foreach (RolePartRegister lPart in parts) {
			if (!mParts.ContainsKey(lPart.partGroupID)) {
				mParts.Add(lPart.partGroupID, new List<RolePartRegister>());
			}
			mParts[lPart.partGroupID].Add(lPart);
			lPart.DisableAllRigidbody();
		}
	}

	void Update() {
		ActionAllParts(UpdateDestroyState);
	}

	/// <summary>
	/// Called for every part each frame, so EnableAllRigidbody repeats on every frame while the
	/// actor stays dead. The null checks also skip parts destroyed since Awake, because a destroyed
	/// Unity object compares equal to null.
	/// </summary>
	private void UpdateDestroyState(RolePartRegister iPart) {
		if (iPart == null) {
			return;
		}
		GameNpcPart lGameActor = iPart.partGameActor;
		if (lGameActor == null) {
			return;
		}
		if (lGameActor.IsDie()) {
			iPart.EnableAllRigidbody();
		}
	}

	public void SetPartTag(string iTagName) {
		Action<RolePartRegister> lAction = delegate(RolePartRegister iPart) {
			if (iPart != null) {
				iPart.tag = iTagName;
			}
		};
		ActionAllParts(lAction);
	}

	public void SetPartLayer(int iLayer) {
		Action<RolePartRegister> lAction = delegate(RolePartRegister iPart) {
			if (iPart != null) {
                iPart.gameObject.layer = iLayer;
			}
		};
		ActionAllParts(lAction);
	}

	/// <summary>
	/// Does nothing for an unknown group or a null actor. Otherwise every part in the group points
	/// to this actor, overwriting any earlier link.
	/// </summary>
	public void SetPartData(int iPartGroup, GameNpcPart iGameActor) {
		if (!mParts.ContainsKey(iPartGroup)) {
			return;
		}
		if (iGameActor==null) {
			return;
		}
		if (iGameActor is GameNpcPart) {
			List<RolePartRegister> lRegisters = mParts[iPartGroup];
			foreach (RolePartRegister lRegister in lRegisters) {
				lRegister.partGameActor = iGameActor;
			}
		}
	}

	private void ActionAllParts(Action<RolePartRegister> iAction) {
		foreach (KeyValuePair<int, List<RolePartRegister>> pair in mParts) {
			foreach (RolePartRegister part in pair.Value) {
				if (iAction != null) {
					iAction(part);
				}
			}
		}
	}
	/// <summary>
	/// 获取部位的游戏对象,如果获取不到返回null
	/// </summary>
	public GameObject GetPartGameObject(GameNpcPart iGameActor) {
		// Returns the first part linked to the actor in dictionary enumeration order. When several
		// parts share one actor, only one of them is found.
		foreach (KeyValuePair<int, List<RolePartRegister>> lKeyValue in mParts) {
			foreach (RolePartRegister lRegister in lKeyValue.Value) {
				if (lRegister == null) {
					continue;
				}
				if (lRegister.partGameActor == iGameActor) {
					return lRegister.gameObject;
				}
			}
		}
		return null;
	}
	/// <summary>
	/// 获取指定n部位数据
	/// </summary>
	public RolePartRegister[] GetPartRegisters(int iPartGroupID) {
        // Returns a new array, so changing it does not alter the stored group. Returns null when
        // the group ID is absent.
        foreach (KeyValuePair<int, List<RolePartRegister>> lKeyValue in mParts) {
            if (lKeyValue.Key == iPartGroupID) {
                    return  lKeyValue.Value.ToArray();
            }
        }
        return null;
	}

	public RolePartRegister GetPartRegister(int iPartID) {
		foreach (KeyValuePair<int, List<RolePartRegister>> lKeyValue in mParts) {
			foreach (RolePartRegister lRegister in lKeyValue.Value) {
				if (lRegister == null) {
					continue;
				}
				// Part IDs are not checked for uniqueness, so the first match in enumeration order
				// is returned.
				if (lRegister.partID == iPartID) {
					return lRegister;
				}
			}
		}
        return null;
    }


	public void OnTriggerEnter(Collider other) {
  	}

  public void OnTriggerExit(Collider other) {
  	}

}
