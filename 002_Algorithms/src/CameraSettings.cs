using System;
using UnityEngine;

/// <summary>
/// 战斗镜头的设置: 镜头在角色后方distance, 高height, 俯角angle
/// </summary>
[Serializable]
public class CameraSettings
{
    public float distance = 8.0f;
    public float height = 6.0f;
    public float angle = 35.0f;
}
