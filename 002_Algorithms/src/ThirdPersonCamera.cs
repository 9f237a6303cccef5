/*
 * Keeps the main camera trailing the object this component sits on. Every LateUpdate it computes a
 * point above and behind that object from the current settings and eases the camera toward it. The
 * settings are swapped whenever the global battle manager raises its change event. That event is
 * subscribed while this component is enabled, but only if the manager exists at that moment.
 */
using UnityEngine;

/// <summary>
/// 第三人称镜头: 挂在主角身上, 主镜头按当前的镜头设置停在主角后上方看着主角
/// 战斗的镜头设置改变时(BattleManager.cameraSettingsChange)换用新设置
/// </summary>
public class ThirdPersonCamera : MonoBehaviour
{
    public float smooth = 5.0f;

    private CameraSettings mSettings = new CameraSettings();

    void OnEnable()
    {
        if (GameWorld.GlobalBattleManager != null)
        {
            GameWorld.GlobalBattleManager.cameraSettingsChange += OnCameraSettingsChange;
        }
    }

    void OnDisable()
    {
        if (GameWorld.GlobalBattleManager != null)
        {
            GameWorld.GlobalBattleManager.cameraSettingsChange -= OnCameraSettingsChange;
        }
    }

    private void OnCameraSettingsChange(CameraSettings iSettings)
    {
        if (iSettings != null)
        {
            mSettings = iSettings;
        }
    }

    void LateUpdate()
    {
        Camera _Camera = Camera.main;
        if (_Camera == null)
        {
            return;
        }
        Quaternion _Rotation = Quaternion.Euler(mSettings.angle, 0, 0);
        // Example with angle 30, height 2 and distance 10: forward tilts to (0, -0.5, 0.866), so
        // the target is offset (0, 7, -8.66) from the object. The pitch is fixed in world space,
        // so the object's own facing is ignored.
        Vector3 _Target = transform.position + Vector3.up * mSettings.height - _Rotation * Vector3.forward * mSettings.distance;
        // Clamping keeps the factor at most 1, so a long frame snaps to the target instead of
        // overshooting. With smooth 5 and 0.02 s frames the camera closes 10% of the remaining gap
        // each frame.
        _Camera.transform.position = Vector3.Lerp(_Camera.transform.position, _Target, Mathf.Clamp01(smooth * Time.deltaTime));
        _Camera.transform.rotation = _Rotation;
    }
}
