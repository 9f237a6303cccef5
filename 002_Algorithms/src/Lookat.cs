/*
 * Each LateUpdate turns the main camera toward this object, doing nothing when no main camera is
 * found.
 */
using UnityEngine;

/// <summary>
/// 锁定镜头: 存在时主镜头一直看着这个物体
/// </summary>
public class Lookat : MonoBehaviour
{
    void LateUpdate()
    {
        Camera _Camera = Camera.main;
        if (_Camera != null)
        {
            _Camera.transform.LookAt(transform.position);
        }
    }
}
