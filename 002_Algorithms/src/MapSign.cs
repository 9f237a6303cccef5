using UnityEngine;

/// <summary>
/// 地图编辑器放在场景里的标记: 编号, 类型, 破坏时的特效与音效
/// </summary>
public class MapSign : MonoBehaviour
{
    public int ID;
    public eMapSignType MapSignType;
    /// <summary>
    /// 破坏后留下的特效
    /// </summary>
    public GameObject EffectGO;
    /// <summary>
    /// 破坏时产生的特效素材ID
    /// </summary>
    public int EffectID;
    /// <summary>
    /// 破坏时的音效素材ID
    /// </summary>
    public int SoundID;
}
