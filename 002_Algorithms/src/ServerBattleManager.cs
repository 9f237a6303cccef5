using System.Collections.Generic;
using UnityEngine;
using Proto_JavaNet;

/// <summary>
/// 单机模式的战斗计算: 客户端判定命中的怪物攻击在这里算出伤害,
/// 像服务器一样回复伤害通知(BATTLE_DAMAGE_ANIMATION), 由CClientHandleMessage处理
/// </summary>
public class ServerBattleManager : Singleton<ServerBattleManager>
{
    /// <summary>
    /// 暴击伤害百分比
    /// </summary>
    public const int CRITICAL_DAMAGE_PERCENT = 150;
    public const int MIN_DAMAGE = 1;

    public ServerBattleManager()
    {
    }

    /// <summary>
    /// 怪物的攻击命中iTargets
    /// </summary>
    public void DoMonsterAttack(GameActor iAttacker, List<GameActor> iTargets, ActorSkill iSkill, int iComboIndex, ComboEventBase iComboEvent)
    {
        if (iAttacker == null || iTargets == null)
        {
            return;
        }
        ComboEventAttack _AttackEvent = iComboEvent as ComboEventAttack;
        int _AtkPer = _AttackEvent != null ? _AttackEvent.atkPer : 100;

        S2CAnimationDamageNotify _Notify = new S2CAnimationDamageNotify();
        foreach (GameActor _Target in iTargets)
        {
            if (_Target == null || _Target.IsDie)
            {
                continue;
            }
            if (_Target.FightGameObj != null && _Target.FightGameObj.IsInvin)
            {
                continue;
            }
            bool _Critical = Random.Range(0, 100) < iAttacker.GetAttribute(GameActor.Attribute_Type.Critical);
            int _Damage = GetDamage(iAttacker, _Target, _AtkPer, _Critical);

            FightViewObj _View = new FightViewObj();
            _View.target = GetTarget(_Target);
            _View.attacker = GetTarget(iAttacker);
            _View.hpChange = -_Damage;
            _View.critical = _Critical;
            _View.isDead = _Target.CurHP <= _Damage;
            _View.comboIndex = iComboIndex;
            if (iSkill != null)
            {
                HeroSkill _Skill = new HeroSkill();
                _Skill.modelId = iSkill.SkillID;
                _Skill.level = iSkill.BaseLevel;
                _Skill.level2 = iSkill.ExLevel;
                _View.skill = _Skill;
            }
            _Notify.fightViewObjs.Add(_View);
        }
        if (_Notify.fightViewObjs.Count > 0)
        {
            LocalServer.SendResposeToClient((int)CmdCode.BATTLE_DAMAGE_ANIMATION, _Notify);
        }
    }

    /// <summary>
    /// 伤害 = 攻击 * 攻击百分比 - 防御(攻击与防御含buff加成), 暴击时再乘暴击百分比, 至少MIN_DAMAGE
    /// </summary>
    public static int GetDamage(GameActor iAttacker, GameActor iTarget, int iAtkPer, bool iCritical)
    {
        int _Atk = iAttacker.GetAttribute(GameActor.Attribute_Type.Atk);
        if (iAttacker.FightGameObj != null)
        {
            _Atk += iAttacker.FightGameObj.GetBuffValue(e_type_buff.buffType_add_atk);
        }
        int _Def = iTarget.GetAttribute(GameActor.Attribute_Type.Def);
        if (iTarget.FightGameObj != null)
        {
            _Def += iTarget.FightGameObj.GetBuffValue(e_type_buff.buffType_add_def);
        }
        int _Damage = _Atk * iAtkPer / 100 - _Def;
        if (iCritical)
        {
            _Damage = _Damage * CRITICAL_DAMAGE_PERCENT / 100;
        }
        return Mathf.Max(MIN_DAMAGE, _Damage);
    }

    private static Target GetTarget(GameActor iActor)
    {
        Target _Target = new Target();
        _Target.type = iActor.RoleType;
        _Target.id = iActor.RoleID;
        _Target.guildId = iActor.GuildID;
        _Target.groupId = iActor.FightGameObj != null ? iActor.FightGameObj.group_id : 0;
        return _Target;
    }
}
