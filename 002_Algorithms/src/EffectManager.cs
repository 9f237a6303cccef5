/*
 * Spawns battle effects from the AssetManager pool and floating damage numbers, and releases each
 * one after its lifetime. Both creators hand the object to Show, which starts a ShowWork coroutine
 * on ScriptThread and records it in mEffects. ShowWork moves the object by its velocity each
 * frame. When time runs out or the object is gone, it removes the entry and releases the object
 * through AssetManager.Destroy. Clera stops every recorded coroutine and releases the objects at
 * once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗特效管理: 产生特效(素材池里取出), 显示一段时间后回收; 产生飘起的伤害数字
/// </summary>
public class EffectManager : Singleton<EffectManager>
{
    /// <summary>
    /// 特效没有VFXData时的显示时长
    /// </summary>
    public const float DEFAULT_LIFE_TIME = 2.0f;
    /// <summary>
    /// A damage number lives 1 s, starts 2 units above the target and rises 1 unit/s, so it ends
    /// about 3 units up.
    /// </summary>
    public const float HUD_NUMBER_TIME = 1.0f;
    public const float HUD_NUMBER_HEIGHT = 2.0f;
    public const float HUD_NUMBER_SPEED = 1.0f;
    public const float HUD_CRITICAL_SCALE = 1.5f;

    /// <summary>
    /// Maps each showing object to the coroutine that will release it, so Clera can stop and
    /// release them early.
    /// </summary>
    private Dictionary<GameObject, IEnumerator> mEffects = new Dictionary<GameObject, IEnumerator>();

    /// <summary>
    /// 在iPosition产生特效, iParent不为空时跟着它移动
    /// </summary>
    public GameObject CreateEffect(int iAssetID, Vector3 iPosition, Transform iParent = null)
    {
        // An asset id without AssetInfo, or a failed Acquire, returns null and no coroutine is
        // started.
        if (Singleton<AssetManager>.Instance.GetAssetInfo(iAssetID) == null)
        {
            return null;
        }
        GameObject _Effect = Singleton<AssetManager>.Instance.Acquire(iAssetID);
        if (_Effect == null)
        {
            return null;
        }
        _Effect.transform.position = iPosition;
        if (iParent != null)
        {
            _Effect.transform.parent = iParent;
        }
        VFXData _VFXData = _Effect.GetComponent<VFXData>();
        // The prefab's VFXData lifeTime sets how long it shows; effects without one use
        // DEFAULT_LIFE_TIME and never move.
        Show(_Effect, _VFXData != null ? _VFXData.lifeTime : DEFAULT_LIFE_TIME, Vector3.zero);
        return _Effect;
    }

    /// <summary>
    /// 在目标头上飘出伤害数字: 玩家受到的伤害带负号, 暴击的数字放大
    /// </summary>
    public GameObject CreateHUDNumber(GameObject iTarget, int iHPValue, bool iCritical, bool iIsHitPlayer)
    {
        if (iTarget == null)
        {
            return null;
        }
        GameObject _Number = new GameObject("HUDNumber");
        _Number.transform.position = iTarget.transform.position + Vector3.up * HUD_NUMBER_HEIGHT;
        TextMesh _Text = _Number.AddComponent<TextMesh>();
        // Damage on the player gets a leading minus and all other hits show a bare magnitude, so a
        // value of 35 or -35 prints as 35 on a monster and as -35 on the player.
        _Text.text = (iIsHitPlayer ? "-" : string.Empty) + Mathf.Abs(iHPValue);
        if (iCritical)
        {
            _Number.transform.localScale = Vector3.one * HUD_CRITICAL_SCALE;
        }
        Show(_Number, HUD_NUMBER_TIME, Vector3.up * HUD_NUMBER_SPEED);
        return _Number;
    }

    /// <summary>
    /// 回收所有还在显示的特效
    /// </summary>
    public void Clera()
    {
        // A key that Unity already reports destroyed is skipped for release; the map is emptied
        // after the loop either way.
        foreach (KeyValuePair<GameObject, IEnumerator> _Pair in mEffects)
        {
            ScriptThread.Stop(_Pair.Value);
            if (_Pair.Key != null)
            {
                Singleton<AssetManager>.Instance.Destroy(_Pair.Key);
            }
        }
        mEffects.Clear();
    }

    private void Show(GameObject iEffect, float iLifeTime, Vector3 iVelocity)
    {
        IEnumerator _Work = ShowWork(iEffect, iLifeTime, iVelocity);
        // The indexer replaces any existing entry for the same object, where Add would throw.
        mEffects[iEffect] = _Work;
        ScriptThread.Start(_Work);
    }

    private IEnumerator ShowWork(GameObject iEffect, float iLifeTime, Vector3 iVelocity)
    {
        float _Timer = 0;
        // The loop also ends early when the object has been destroyed elsewhere, which Unity
        // reports as null.
        while (_Timer < iLifeTime && iEffect != null)
        {
            iEffect.transform.position += iVelocity * Time.deltaTime;
            _Timer += Time.deltaTime;
            yield return null;
        }
        // The entry is removed before release so mEffects never holds an object that has gone back
        // to the pool.
        mEffects.Remove(iEffect);
        if (iEffect != null)
        {
            Singleton<AssetManager>.Instance.Destroy(iEffect);
        }
    }
}
