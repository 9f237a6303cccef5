using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗场景的设置: 可随机选用的背景音乐(素材ID)
/// </summary>
public class MapVisualSetting : MonoBehaviour
{
    public List<int> BGMList = new List<int>();
}
