using UnityEngine;

/// <summary>
/// 镜头模糊的后处理设置(画面处理由引擎负责)
/// </summary>
public class BlurEffect : MonoBehaviour
{
    public int iterations = 3;
    public float blurSpread = 0.6f;
}
