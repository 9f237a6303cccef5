// 开启条件detail配表的
public enum e_type_Condition_Raid
{
    None,
    Raid_Complete,                  //Stage_ID完成
    Achie_Complete,                 //成就ID完成
    Guild_Level,                    //军团等级
    Hero_Count,                     //英雄数量
    Quality_Hero_Count,             //品质n英雄数量 n=1S 2A 3B 4C 5D
    Hero_FightValue,                //战力
    VIP_Level,                      //VIP等级
    Country_Level,                  //国家等级
    CountryRank_Level,              //国家官阶等级
    Point_Rating,                   //坐标评级 评级 1,2,3,4,5对应D,C,B,A,S
    Reqitem_Amount,                 //所需道具的数量
}
