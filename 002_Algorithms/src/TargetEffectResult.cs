/*
 * Holds one hit outcome reported by the server: attacker, target, optional NPC body part, the
 * skill and combo index, the HP change, and critical and death flags. It is filled from a
 * FightViewObj, either by the static parseProtoData_java or by ParseProtoData on an existing
 * instance. Parsing also applies the HP change to the target when both actors resolve, so parsing
 * the same message twice applies it twice. The public setters can overwrite any value afterward
 * without touching the target again.
 */
using UnityEngine;

/**
 * 特效命中数据
 */
public class TargetEffectResult
{
    /// <summary>
    /// 拥有该特效的攻击者
    /// </summary>
    private GameActor attacker;
    /// <summary>
    /// 受到该特效的目标
    /// </summary>
    private GameActor hitTarget;
    /// <summary>
    /// 受到该特效的NPC部位
    /// </summary>
    private GameNpcPart npcPart;
    /// <summary>
    /// 该特效是否暴击
    /// </summary>
    private bool isCritical;
    /// <summary>
    /// 目标是否死亡
    /// </summary>
    private bool isDie;
    /// <summary>
    /// 吸收HP的量
    /// </summary>
    private int hpValue;
    /// <summary>
    /// 目标使用的技能
    /// </summary>
    private ActorSkill useSkill;
    /// <summary>
    /// 目标使用技能的combo索引
    /// </summary>
    private int comboIndex = -1;

    #region 提供属性
    public GameActor Attacker{ get{ return this.attacker;} set{ this.attacker = value;} }
    public GameActor HitTarget{ get{ return this.hitTarget;} set{ this.hitTarget = value;} }
    public GameNpcPart NpcPart{ get{ return this.npcPart;} set{ this.npcPart = value;} }
    public bool Critical{ get{ return this.isCritical;} set{ this.isCritical = value;} }
    public bool Die{ get{ return this.isDie;} set{ isDie = value;}}
    public int HPValue{ get{ return this.hpValue;} set{ this.hpValue = value;} }
    /// <summary>
    /// 目标使用的技能
    /// </summary>
    public ActorSkill UseSkill{ get{ return this.useSkill;} }
    /// <summary>
    /// 目标使用技能的combo索引
    /// </summary>
    public int ComboIndex{ get{ return this.comboIndex;} }
    #endregion

    /// <summary>
    /// 解析java协议
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static TargetEffectResult parseProtoData_java(Proto_JavaNet.FightViewObj data)
    {
        TargetEffectResult result = new TargetEffectResult();
        result.ParseProtoData(data);
        return result;
    }

    public void ParseProtoData(Proto_JavaNet.FightViewObj data)
    {
        this.attacker = GameWorld.GlobalBattle.GetGameActorByTarget(data.attacker);
        this.hitTarget = GameWorld.GlobalBattle.GetGameActorByTarget(data.target);
        // A missing target is only logged and parsing continues. The part lookup then fails its
        // type check and no HP is applied.
        if (hitTarget == null)
        {
            Debug.LogError("target=null : type=" + data.target.type + " id=" + data.target.id);
        }
        
        int partID = data.target.partid;
        // A part ID of 0 or below means no body part was hit.
        if (partID > 0 && hitTarget is GameNpc)
        {
            this.npcPart = ((GameNpc)hitTarget).GetBodyPartById(partID);
        }

        // Without skill data, useSkill stays null and comboIndex keeps -1.
        if (data.skill != null)
        {
            // The skill level is the sum of both level fields. For example, level 5 and level2 2
            // give 7.
            this.useSkill = ActorSkill.CreateActorSkill(data.skill.modelId, data.skill.level + data.skill.level2);
            this.comboIndex = data.comboIndex;
        }

        this.hpValue = data.hpChange;
        isCritical = data.critical;
        isDie = data.isDead;
        if (this.attacker != null && this.hitTarget != null)
        {
            // The sign of hpChange is flipped before it is passed on. For example, an hpChange of
            // -120 is passed as 120.
            this.hitTarget.SetHurtValue(-this.hpValue, this.attacker);
        }
    }
}
