/*
 * Serializable settings record that ModelSwitch.Get looks up by type.
 */
using System;
using UnityEngine;

/// <summary>
/// 模型在某种用途下使用的材质, shader, 动画控制器与位置
/// </summary>
[Serializable]
public class ModelSwitchStruct
{
    public ModelSwitch.eType type;
    public Material mat;
    public Shader shader;
    public RuntimeAnimatorController animController;
    public bool isTransform;
    public Vector3 localPosition;
    public Vector3 localRotation;
    /// <summary>
    /// The default scale is one, so an entry left unedited does not collapse the model to zero
    /// size.
    /// </summary>
    public Vector3 localScale = Vector3.one;
}
