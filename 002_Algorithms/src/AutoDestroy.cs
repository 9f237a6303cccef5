/*
 * Destroys its object once delayTime has passed. With fadout set and a particle system present, it
 * first stops emission and waits FADE_OUT_TIME more, so delay 1 gives destruction after about 2
 * seconds.
 */
using UnityEngine;

/// <summary>
/// 过delayTime秒后删除物体; fadout时先停止粒子发射, 等粒子消失后再删除
/// </summary>
public class AutoDestroy : MonoBehaviour
{
    public const float FADE_OUT_TIME = 1.0f;

    public float delayTime = 1.0f;
    public bool fadout;

    private float mTimer;
    private bool mFading;

    void Update()
    {
        mTimer += Time.deltaTime;
        if (!mFading)
        {
            if (mTimer < delayTime)
            {
                return;
            }
            // Without fadout or without a particle system, it falls through and destroys the
            // object straight away.
            if (fadout && gameObject.particleSystem != null)
            {
                gameObject.particleSystem.Stop(true);
                mFading = true;
                // The timer restarts so the fade wait is measured from when emission stopped.
                mTimer = 0;
                return;
            }
        }
        else if (mTimer < FADE_OUT_TIME)
        {
            return;
        }
        Destroy(gameObject);
        // Disabled so Update doesn't run again before the destroy takes effect.
        enabled = false;
    }
}
