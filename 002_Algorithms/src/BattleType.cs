/*
 * Battle kinds numbered from 1, so a default value of 0 matches no member.
 */
using UnityEngine;

//***** BattleType
public enum BattleType
{
    General = 1,        //城镇向
    Hunting = 2,        //狩猎向
    Arena = 3,          //比武向
}
