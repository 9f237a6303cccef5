/*
 * Averages the frame rate over windows of at least half a second and draws it on screen.
 */
using UnityEngine;

/// <summary>
/// 在画面左上角显示每秒帧数, 每0.5秒更新一次
/// </summary>
public class ShowFPS : MonoBehaviour
{
    private const float UPDATE_INTERVAL = 0.5f;

    private float mTimer;
    private int mFrames;
    private float mFPS;

    void Update()
    {
        mTimer += Time.deltaTime;
        mFrames++;
        if (mTimer >= UPDATE_INTERVAL)
        {
            // Divides by the real elapsed time, not 0.5, so 31 frames in 0.52 s gives about 59.6.
            mFPS = mFrames / mTimer;
            mTimer = 0;
            mFrames = 0;
        }
    }

    void OnGUI()
    {
        GUI.Label(new Rect(10, 10, 200, 20), "FPS: " + mFPS.ToString("F1"));
    }
}
