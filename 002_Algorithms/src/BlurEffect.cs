using UnityEngine;

/// <summary>
/// 镜头模糊的后处理设置(画面处理由引擎负责)
/// </summary>
public class BlurEffect : MonoBehaviour
{
}
