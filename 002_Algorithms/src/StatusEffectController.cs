/*
 * Spawns an effect at random points around this character every GAP seconds while a status is
 * active, using the character's skinned mesh bounds as the spawn region. EnableStuts sets the
 * effect ID and restarts the loop, and StopStatus ends it.
 */
using System.Collections;
using UnityEngine;

public class StatusEffectController : MonoBehaviour {

	private float timer;

	private Vector3 mBodySize;

	private Vector3 mEffectRange;

	public int effectID = 4100260;

	public float volume;

	public float GAP = 0.25f;

	private IEnumerator mUpdateTask;

	public enum BodySize {
		Small,
		Medium,
		Large,
	}

	public BodySize bodySize {
		get {
			// volume is the product of the half-extents measured in Start. For example, extents of
			// 4, 4 and 4 give 64, which is Medium; anything above 100 is Large.
			if (volume > 100) {
				return BodySize.Large;
			}
			else if (volume > 40) {
				return BodySize.Medium;
			}
			else {
				return BodySize.Small;
			}
		}
	}
	private void Start() {
		SkinnedMeshRenderer lMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>();
		// Requires a SkinnedMeshRenderer among the children. The extents are half the world-space
		// bounds size on each axis.
		mBodySize = lMeshRenderer.bounds.extents;
		volume = mBodySize.x * mBodySize.y * mBodySize.z;
		mEffectRange = mBodySize * 0.5f;
	}

	public void EnableStuts(int iEffectID) {
		effectID = iEffectID;
		StopStatus();
		mUpdateTask = UpdateTask();
		StartCoroutine(mUpdateTask);
	}

	public void StopStatus() {
		if (mUpdateTask != null) {
			StopCoroutine(mUpdateTask);
			mUpdateTask = null;
		}
	}

	private IEnumerator UpdateTask() {
		while (mUpdateTask != null) {
			timer += Time.deltaTime;
			// The timer resets to 0 instead of subtracting GAP, so any time beyond GAP is dropped.
			// The timer also carries over between EnableStuts calls.
			if (timer > GAP) {
				FireEffect();
				timer = 0;
			}
			yield return null;
		}
	}

	private void FireEffect() {
		// Each offset lies between 0 and the extent on its axis, so points fall only on the
		// positive side of the pivot before being lifted by half the vertical extent.
		float x = UnityEngine.Random.Range(0, mBodySize.x);
		float y = UnityEngine.Random.Range(0, mBodySize.y);
		float z = UnityEngine.Random.Range(0, mBodySize.z);

		Vector3 lPosition = transform.position + new Vector3(x, y, z);
		lPosition.y += mBodySize.y * 0.5f;
		Singleton<EffectManager>.Instance.CreateEffect(effectID, lPosition, transform);
	}

	

}
