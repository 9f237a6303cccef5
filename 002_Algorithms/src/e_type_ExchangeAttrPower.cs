//// 主属性类型
public enum e_type_ExchangeAttrPower
{
    AttrPowerType_all = 0,              //体魄，反抗，智力(万能)
    AttrPowerType_strength = 1,         //体魄(耐力)
    AttrPowerType_agility = 2,          //反抗(敏捷)
    AttrPowerType_intellect = 3,        //智力(智力)
}
