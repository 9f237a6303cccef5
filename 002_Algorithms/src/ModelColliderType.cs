/// <summary>
/// 技能表攻击范围里的类型编号: 0 矩形, 1 扇形
/// </summary>
public enum ModelColliderType
{
    MctBox = 0,
    MctSector = 1,
}
