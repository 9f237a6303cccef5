/// <summary>
/// 怪物类型（物品的伤害/防御加成类型 dmgtype、deftype）
/// </summary>
public enum eMonsterType
{
    None = 0,
    Monster = 1,    //普通怪物
    Boss = 2,       //首领
    WorldBoss = 3,  //世界首领
}
