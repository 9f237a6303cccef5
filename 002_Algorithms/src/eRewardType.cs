using UnityEngine;

/// <summary>
/// 奖励选项枚举
/// </summary>
public enum eRewardType
{
    None=0,       //无   单纯文字描述，无需跳转
    Hero,       //英雄(数字ID)
    HeroList,   //英雄                                         中括号串(逗号分隔英雄ID)0.125,0.5,0.25,50[1,2,3,4,5]
    Item,       //物品ID                                      数字ID:数据量
    ItemList,   //非装备类道具                                用配置表Items 中括号串(0.21,0.43,0.32,150[789,788,787,786,781])
    Money1,      //银币
    Money2,      //金币
    Money3,      //钻石
    Elite,    //精英副本（不用）也不在Battle表里
    GuildExp,
    HeroExp,
    Manual,
    Contribution,   //军团贡献值 GA
    Composite,      //神装掉落表随机回复6件神装
}
