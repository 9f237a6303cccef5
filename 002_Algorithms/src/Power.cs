/*
 * Maps hero attributes to power-table ids and turns power ids and values into display text read
 * from CSVPower. attributePowers is the one table behind ConvertType, GetPowerType and
 * PowerStruct. Ids it holds, and each of those ids plus one, count as hero powers; any other id
 * known to CSVPower counts as a guild power. Instances only carry a power_id and power_value
 * copied from a HeroTraining record, and GetPowerListText formats a list of them one line per
 * power.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Proto_JavaNet;

/// <summary>
/// 增益（power表）：power_id对应的属性和数值
/// </summary>
public class Power
{
    public enum PowerType
    {
        None,
        HeroPower,  //英雄属性增益
        GuildPower, //门派增益
    }

    /// <summary>
    /// 升级时属性的成长
    /// </summary>
    public struct PowerStruct
    {
        public string name;
        public string strGrow;

        public PowerStruct(GameActor.Attribute_Type _type, int _value, float _grow)
        {
            // The attribute goes through ConvertType and then the table name. An unmapped
            // attribute becomes id 0, so the name is whatever CSVPower holds for 0, or empty when
            // it has no row.
            name = GetPowerName(ConvertType(_type));
            // For example, a grow of 1.5 gives "+1.5".
            strGrow = "+" + _grow;
        }
    }

    //英雄属性对应的power_id
    private static readonly Dictionary<GameActor.Attribute_Type, int> attributePowers = new Dictionary<GameActor.Attribute_Type, int>
    {
        { GameActor.Attribute_Type.maxHP, 104 },
        { GameActor.Attribute_Type.maxMP, 108 },
        { GameActor.Attribute_Type.Str, 112 },
        { GameActor.Attribute_Type.Agi, 114 },
        { GameActor.Attribute_Type.Ilt, 116 },
        { GameActor.Attribute_Type.MoveSpeed, 118 },
        { GameActor.Attribute_Type.Atk, 120 },
        { GameActor.Attribute_Type.Def, 122 },
        { GameActor.Attribute_Type.Critical, 124 },
        { GameActor.Attribute_Type.Toughness, 126 },
        { GameActor.Attribute_Type.Frozen_Added, 128 },
        { GameActor.Attribute_Type.Frozen_Def, 129 },
        { GameActor.Attribute_Type.Burning_Added, 130 },
        { GameActor.Attribute_Type.Burning_Def, 131 },
        { GameActor.Attribute_Type.Posion_Added, 132 },
        { GameActor.Attribute_Type.Posion_Def, 133 },
        { GameActor.Attribute_Type.Paralysis_Added, 134 },
        { GameActor.Attribute_Type.Paralysis_Def, 135 },
        { GameActor.Attribute_Type.Stiff_Def, 136 },
        { GameActor.Attribute_Type.Dodge_Distance, 138 },
        { GameActor.Attribute_Type.Dodge_Time, 139 },
        { GameActor.Attribute_Type.Dmg_Human, 140 },
        { GameActor.Attribute_Type.Dmg_Biology_Normal, 141 },
        { GameActor.Attribute_Type.Dmg_Biology_Magic, 142 },
        { GameActor.Attribute_Type.Def_Human, 143 },
        { GameActor.Attribute_Type.Def_Biology_Normal, 144 },
        { GameActor.Attribute_Type.Def_Biology_Magic, 145 },
        { GameActor.Attribute_Type.Atk_From_Str, 146 },
        { GameActor.Attribute_Type.Atk_From_Agi, 147 },
        { GameActor.Attribute_Type.Atk_From_Ilt, 148 },
    };

    public int power_id;
    public int power_value;

    public Power(HeroTraining data)
    {
        power_id = data.power;
        power_value = data.powerValue;
    }

    public static int ConvertType(GameActor.Attribute_Type attrType)
    {
        int powerId;
        if (attributePowers.TryGetValue(attrType, out powerId))
        {
            return powerId;
        }
        // 0 stands for "no power mapped" and reaches callers as an ordinary id rather than an
        // error.
        return 0;
    }

    //英雄属性的power属于英雄增益，其余是门派增益
    public static PowerType GetPowerType(int powerId)
    {
        // Ids unknown to CSVPower are None before any hero check.
        if (CSVPower.GetPower(powerId) == null)
        {
            return PowerType.None;
        }
        foreach (int heroPower in attributePowers.Values)
        {
            // Each mapped id also claims the id right after it, so 104 and 105 both count as hero
            // powers.
            if (powerId == heroPower || powerId == heroPower + 1)
            {
                return PowerType.HeroPower;
            }
        }
        return PowerType.GuildPower;
    }

    public static string GetPowerName(int powerId)
    {
        CSVPower data = CSVPower.GetPower(powerId);
        if (data == null)
        {
            return string.Empty;
        }
        return data.strvalue;
    }

    public static string GetPowerMsg(int powerId, int value)
    {
        return GetPowerMsg(powerId, value, false);
    }

    //增益描述，isGuild为门派技能的描述
    public static string GetPowerMsg(int powerId, int value, bool isGuild)
    {
        CSVPower data = CSVPower.GetPower(powerId);
        if (data == null)
        {
            return string.Empty;
        }
        string format = data.strpositive;
        // Guild text wins over the sign; otherwise negative values use strnegative. The number is
        // always formatted as its absolute value, so -5 with strnegative is filled in as 5.
        if (isGuild)
        {
            format = data.strguild;
        }
        else if (value < 0)
        {
            format = data.strnegative;
        }
        return string.Format(format, Mathf.Abs(value));
    }

    //当前修炼属性info1，新修炼属性info2
    public static void GetPowerListText(List<Power> curList, List<Power> newList, ref string info1, ref string info2)
    {
        // info2 keeps the caller's value when newList is null.
        info1 = GetPowerListText(curList);
        if (newList != null)
        {
            info2 = GetPowerListText(newList);
        }
    }

    private static string GetPowerListText(List<Power> list)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < list.Count; i++)
        {
            // Uses the non-guild overload, so the sign picks the wording; AppendLine leaves a line
            // break after the last entry too.
            sb.AppendLine(GetPowerMsg(list[i].power_id, list[i].power_value));
        }
        return sb.ToString();
    }
}
