/*
 * Offsets the local position by random x and y amounts whose range shrinks linearly to zero, then
 * restores it. A new CallShake restarts from the original spot.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 晃动物体(镜头): CallShake后在shakeTime秒内随机偏移, 幅度逐渐减小, 结束后回到原位
/// </summary>
public class ShakeObject : MonoBehaviour
{
    public float shakeTime = 0.3f;
    public float shakeRange = 0.2f;

    private IEnumerator mShakeWork;
    private Vector3 mOrigin;

    public void CallShake()
    {
        if (mShakeWork != null)
        {
            StopCoroutine(mShakeWork);
            // This must run before the new coroutine starts, because ShakeWork records the current
            // position as its origin. Without it, the offset would stick.
            transform.localPosition = mOrigin;
        }
        mShakeWork = ShakeWork();
        StartCoroutine(mShakeWork);
    }

    private IEnumerator ShakeWork()
    {
        mOrigin = transform.localPosition;
        float _Timer = 0;
        while (_Timer < shakeTime)
        {
            // With shakeTime 0.3 and shakeRange 0.2, the range at 0.15 s is 0.1.
            float _Range = shakeRange * (1 - _Timer / shakeTime);
            transform.localPosition = mOrigin + new Vector3(Random.Range(-_Range, _Range), Random.Range(-_Range, _Range), 0);
            _Timer += Time.deltaTime;
            yield return null;
        }
        transform.localPosition = mOrigin;
        mShakeWork = null;
    }
}
