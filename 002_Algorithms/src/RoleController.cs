/*
 * Drives a battle character's on-screen behaviour, turning player input, AI orders and server
 * messages into movement, skill animations, hit reactions and status visuals. Awake collects the
 * sibling components. The Start coroutine then wires events and caches animation data, and reports
 * loading finished to the battle manager only after scriptableObjectCollect is ready. A single
 * action state, roleState, decides through the can* properties what may start next, and every real
 * change of it discontinues the current skill combo. Timed coroutines for state recovery and for
 * hit stiffness bring the role back to Standby. Many events end in virtual On* hooks that are
 * empty here and are overridden by subclasses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 和游戏玩家有关的逻辑控制类，包括角色的各种动作，角色播放时间的接口
/// </summary>
public abstract class RoleController : MonoGameActor
{
    /// <summary>
    /// Asset IDs of the team marker that LoadRoleTempTips loads. At most one is chosen per role:
    /// the main player is checked first, then the player team, then the enemy team.
    /// </summary>
    private const int ROLE_TEAM_TIP_SELF = 4102080;     //我自己踩着的泡泡
    private const int ROLE_TEAM_TIP_FRIEND = 4102070;   // 自己的队友踩着的泡泡
    private const int ROLE_TEAM_TIP_ENEMY = 4102060;    //敌人踩着的泡泡
    /// <summary>
    /// Action states are mutually exclusive and held in mRoleState. New input is accepted only in
    /// Standby, Moving or Attack, and canAttack leaves out Attack. UseSkill, Rolling, Stiff,
    /// PartDestory and Death therefore block input, except where canForceAction lets a skill, roll
    /// or attack through.
    /// </summary>
    public enum eRoleState : int
    {
        Standby,        //普通状态
        Moving,         //移动中
        Attack,         //攻击中
        UseSkill,       //使用技能
        Rolling,        //翻滚
        Stiff,          //受击中
        PartDestory,    //部位损坏
        Death,          //死亡
    }

    /// <summary>
    /// Visual status that CheckRoleStatus derives every frame from the GameFight flags.
    /// OnStatusEnable shows an effect only for Frozen, Burning, Posion and Paralysis. Any other
    /// value stops the status effect.
    /// </summary>
    public enum eRoleStatus
    {
        Non,
        Frozen,       //冰冻
        Burning,      //灼烧
        Posion,       //中毒
        Paralysis,    //麻痹
        Invin,        //无敌时间状态
        Body,         //无敌
    }
    /// <summary>
    /// Times passed to AnimationCtrl.AddAnimationEvent by AddAnimationCallback: the start value is
    /// used for start callbacks and END_ANIMATION_ENEVT_TIME for end callbacks.
    /// </summary>
    public const float START_ANIMATION_ENEVT_TIME = 0.08f;

    public const float END_ANIMATION_ENEVT_TIME = 0.95f;

    #region //组件

    /// <summary>
    /// Awake fills these fields. Eight of them come from AddComponentOne. scriptableObjectCollect
    /// is only looked up with GetComponent, and mRagdollController with GetComponentInChildren, so
    /// those two can be null and are null-checked where they are used.
    /// </summary>
    protected AnimationEventSender mAnimationEventSender;
    /*用于控制动作 使用动作表 如果不是的话则要修改动作表*/
    protected AnimationCtrl mAnimationCtrl;
    protected SkillController mSkillController;
    protected MoveControl mMoveCtrl;
    protected RotateController mRotateController;
    protected RolePartsController mRolePartsController;
    public ScriptableObjectCollect scriptableObjectCollect;
    protected RagdollController mRagdollController;
    protected RoleTriggerController mRoleTriggerController;
    protected StatusEffectController mStatusEffectController;

    #endregion

    /// <summary>
    /// Instantiated team marker, parented to this role. It stays null until the asset load callback
    /// runs, which is why ShowRoleTeamTips checks it.
    /// </summary>
    private GameObject mRoleTeamTips;
    /// <summary>
    /// The first direct child named "Shadow". Its active state follows fakemShadowEnable.
    /// </summary>
    private GameObject mShadowObject;
    /// <summary>
    /// Handles of running coroutines, kept so that starting a new run can stop the previous one.
    /// They cover model disappearance (ReceiveEventDisappear), the hit reaction (Shift and
    /// OnRoleDeath) and the timed return to Standby (SetRoleState).
    /// </summary>
    private System.Collections.IEnumerator mModelDisappearCoroutine;
    private System.Collections.IEnumerator mStiffCoroutine;
    private System.Collections.IEnumerator mRoleStateRecoverCoroutine;

    /// <summary>
    /// Status effect asset IDs. OnStatusEnable picks the row by status: 0 Burning, 1 Posion, 2
    /// Paralysis, 3 Frozen. It picks the column by mStatusEffectController.bodySize cast to int, so
    /// that value must be 0, 1 or 2 to stay in range.
    /// </summary>
    private int[][] STATUS_EFFECT_ASSET_ID = new int[][]{
        new int[]{4101900,4101910,4101920}, 
        new int[]{4101930,4101940,4101950},
        new int[]{4101960,4101970,4101980},
        new int[]{4101990,4102000,4102010},
    }; 

    #region //参数

    /// <summary>
    /// 受击后大概时间倒地
    /// </summary>
    public float injuredUpTime { get; private set; }
    /// <summary>
    /// 受击后大概时间飞行下落
    /// </summary>
    public float injuredFlyingDownTime { get; private set; }
    /// <summary>
    /// 受击后大概时间飞行碰撞落地
    /// </summary>
    public float injuredFlyingCollidingTime { get; private set; }
    /// <summary>
    /// 受击后大概时间飞行持续时间
    /// </summary>
    public float injuredFlyingSafeTime { get; private set; }
    /// <summary>
    /// 受击后大概时间从飞行状态恢复
    /// </summary>
    public float injuredFlyingSafePoseUp { get; private set; }
    /// <summary>
    /// Skill that is currently playing. UseSkill sets it, and StandbyState and
    /// ReceiveSkillDiscontinue clear it. ReceiveRoleSkillUseEnd compares against it, and
    /// ReceiveEventEmitter passes it to the emitter manager.
    /// </summary>
    protected ActorSkill mmSkillData;
    protected ActorSkill mSkillData
    {
        get
        {
            return mmSkillData;
        }
        set
        {
            mmSkillData = value;
        }
    }
    private Vector3 mRollingDirection = Vector3.zero;
    /// <summary>
    /// World-space heading used for skill shifts. The setter drops y so shifts stay on the ground
    /// plane. Zero means no heading was given, and ShiftPosition then turns the event's own offset
    /// by the role's rotation instead.
    /// </summary>
    private Vector3 shiftDirection
    {
        get
        {
            return mRollingDirection;
        }
        set
        {
            mRollingDirection = value;
            mRollingDirection.y = 0;

        }
    }
    private RoleVisualStruct? mRoleVisualStruct = null;
    /// <summary>
    /// Fetched lazily from RoleVisualManager by the actor's model ID and cached in the nullable
    /// field, so the manager is asked once per role. With no gameActor, a default struct is cached
    /// instead.
    /// </summary>
    public RoleVisualStruct roleVisualStruct
    {
        get
        {
            if (mRoleVisualStruct == null && Singleton<RoleVisualManager>.Instance != null)
            {
                if (gameActor == null)
                {
                    mRoleVisualStruct = new RoleVisualStruct();
                }
                else
                {
                    mRoleVisualStruct = Singleton<RoleVisualManager>.Instance.Get(gameActor.GetModelID());
                }
            }
            return mRoleVisualStruct.Value;
        }
    }
    public bool isHeroStyle
    {
        get
        {
            return roleVisualStruct.isHeroStyle;
        }
    }
    protected bool useMapVictoryPosition
    {
        get
        {
            return roleVisualStruct.useMapVictoryPosition;
        }
    }
    /// <summary>
    /// 角色是否处于不可操作之时
    /// </summary>
    public bool isStopAction
    {
        get
        {
            // Because && binds tighter than ||, this reads as (actor exists and cannot act) or
            // (battle manager exists and the battle has ended). Either condition alone stops
            // actions.
            return gameActor != null && !gameActor.IsCanAction() || GameWorld.GlobalBattleManager != null && GameWorld.GlobalBattleManager.isBattleEnd;
        }
    }
    /// <summary>
    /// 玩家是否处于使用技能状态
    /// </summary>
    public bool isUseingSkill
    {
        get
        {
            // Rolling counts as using a skill because a roll is played through the pos_roll skill
            // in UseSkill.
            return roleState == eRoleState.UseSkill || roleState == eRoleState.Rolling;
        }
    }
    /// <summary>
    /// 玩家是否处于移动状态
    /// </summary>
    public bool isMoveing
    {
        get
        {
            return roleState == eRoleState.Moving;
        }
    }
    /// <summary>
    /// 玩家是否处于翻滚状态
    /// </summary>
    public bool isRolling
    {
        get
        {
            return roleState == eRoleState.Rolling;
        }
    }
    /// <summary>
    /// 玩家是否处于僵直中
    /// </summary>
    public bool isStiff
    {
        get
        {
            return roleState == eRoleState.Stiff;
        }
    }
    /// <summary>
    /// 玩家是否处于攻击中
    /// </summary>
    public bool isAttacking
    {
        get
        {
            return roleState == eRoleState.Attack;
        }
    }
    /// <summary>
    /// 玩家是否能控制
    /// </summary>
    public virtual bool canControllRole
    {
        get
        {
            // _IsBattleAniEnd is fixed to true, so the comparison requires isBattleStart to be
            // true. The role must also be enabled, alive, not stopped, and no battle result may be
            // showing. GlobalBattleManager is read here without a null check, so it must exist
            // whenever control is queried.
            bool _IsBattleAniEnd = true;
            return enabled && !isDeath && !isStopAction && !GameWorld.GlobalBattleManager.isBattleResult && GameWorld.GlobalBattleManager.isBattleStart == _IsBattleAniEnd;
        }
    }
    public bool canForceAction
    {
        get
        {
            return mSkillController == null ? false : mSkillController.canForceAction;  //技能表中有通过SkillDirecte标记的技能就可以强制执行一个没有碰撞点的技能
        }
    }
    /// <summary>
    /// 角色是否能使用技能
    /// </summary>
    public virtual bool canUseingSkill
    {
        get
        {
            if (!canControllRole)
            {
                return false;
            }
            // The public UseSkill checks this gate. The protected overload, which AISkill uses,
            // skips it.
            return roleState == eRoleState.Moving || roleState == eRoleState.Standby || roleState == eRoleState.Attack || canForceAction;  //攻击之后移动或翻滚，在前摇过程中不能攻击
        }
    }
    /// <summary>
    /// 角色是否能移动
    /// </summary>
    public virtual bool canMoving
    {
        get
        {
            if (!canControllRole)
            {
                return false;
            }
            return roleState == eRoleState.Moving || roleState == eRoleState.Standby || roleState == eRoleState.Attack; //普通攻击的移动取消
        }
    }
    /// <summary>
    /// 角色是否能翻滚
    /// </summary>
    public virtual bool canRolling
    {
        get
        {
            if (!canControllRole)
            {
                return false;
            }
            return roleState == eRoleState.Moving || roleState == eRoleState.Standby || roleState == eRoleState.Attack || canForceAction; //不带碰撞盒的技能可以强制取消（需要读表）
        }
    }
    /// <summary>
    /// 角色是否能攻击
    /// </summary>
    public virtual bool canAttack
    {
        get
        {
            if (!canControllRole)
            {
                return false;
            }
            return roleState == eRoleState.Moving ||
                roleState == eRoleState.Standby ||
                canForceAction;
        }
    }
    /// <summary>
    /// 角色是否能被僵直
    /// </summary>
    public virtual bool canStiff
    {
        get
        {
            // Only death or a shown battle result blocks a hit reaction. The current action state
            // does not, so stiffness can interrupt skills, rolls and attacks.
            return !isDeath && !GameWorld.GlobalBattleManager.isBattleResult;
        }
    }
    private eRoleState mRoleState = eRoleState.Standby;
    /// <summary>
    /// 角色动作状态
    /// </summary>
    public eRoleState roleState 
    { 
        get
        {
            return mRoleState;
        }
        // Any real change discontinues the current skill, which clears mSkillData and stops the
        // combo. This also happens when going from Attack to UseSkill. OnStandby runs only when
        // entering Standby from another state, and it runs before the new value is stored, so the
        // hook still sees the old roleState.
        set
        {
            if (mRoleState != value)
            {
                ReceiveSkillDiscontinue();
            }
            if (mRoleState != eRoleState.Standby && value == eRoleState.Standby) //OGTG-2843 连招动作被复用进入idle
            {
                OnStandby();
            }
            mRoleState = value;
        }
    }
    /// <summary>
    /// Target part and actor chosen by the trigger controller when Attack runs. StopAttack resets
    /// it to an empty pair.
    /// </summary>
    protected KeyValuePair<RolePartRegister, MonoGameActor> nowTarget
    {
        get;
        private set;
    }

    private eRoleStatus mRoleStatus
    {
        get;
        set;
    }

    public eRoleStatus roleStatus
    {
        get { return mRoleStatus; }
        // OnStatusEnable runs only when the value actually changes, so CheckRoleStatus can assign
        // it every frame without restarting the effect.
        set
        {
            if (mRoleStatus != value)
            {
                mRoleStatus = value;
                OnStatusEnable(mRoleStatus);
            }
        }
    }

    private bool mFkemShadowEnable;
    public bool fakemShadowEnable
    {
        get
        {
            return mFkemShadowEnable;
        }
        // Holds the inverse of PerformanceManager's shadow setting (see InitShadowObject and
        // OnShadowDisable/OnShadowEnable). The child shadow object is therefore shown only while
        // performance shadows are off.
        set
        {
            mFkemShadowEnable = value;
            if (mShadowObject != null)
            {
                mShadowObject.SetActive(mFkemShadowEnable);
            }
        }
    }

    #endregion
    protected virtual void OnRoleAwake()
    {

    }
    private void Awake()
    {
        // isInitFinish stays false until the Start coroutine completes. Components are gathered
        // here, before any Start runs, and OnRoleAwake runs last so subclasses can already use the
        // references.
        isInitFinish = false;
        mAnimationEventSender = this.AddComponentOne<AnimationEventSender>();
        mAnimationCtrl = this.AddComponentOne<AnimationCtrl>();
        mSkillController = this.AddComponentOne<SkillController>();
        mMoveCtrl = this.AddComponentOne<MoveControl>();
        mRotateController = this.AddComponentOne<RotateController>();
        mRolePartsController = this.AddComponentOne<RolePartsController>();
        scriptableObjectCollect = GetComponent<ScriptableObjectCollect>();
        mRagdollController = GetComponentInChildren<RagdollController>();
        mRoleTriggerController = this.AddComponentOne<RoleTriggerController>();
        mStatusEffectController = this.AddComponentOne<StatusEffectController>();
        OnRoleAwake();
    }

    protected virtual void OnRoleStart()
    {

    }

    /// <summary>
    /// Runs as a coroutine. It first registers the role with the battle manager as loading, then
    /// performs the synchronous setup, then waits frame by frame for scriptableObjectCollect before
    /// reporting finished. The order matters: events must be registered before InitSkillEndCallback
    /// can fire handlers, and the motion name data must be read before callbacks and clip lengths
    /// are looked up. LoadRoleTempTips reads isHeroStyle through roleVisualStruct.
    /// </summary>
    System.Collections.IEnumerator Start()
    {
        if (GameWorld.GlobalBattleManager != null)
        {
            GameWorld.GlobalBattleManager.WaitForFinishedLoading(this);
        }

        // false subscribes. OnDestroy calls this with true to remove the same handlers.
        RegisterEvent(false);
        InitAnimationNameList();
        InitComponentData();
        InitComboEvent();
        InitSkillEndCallback();
        InitAnimationEndCallback();
        InitPartData();
        InitBodyCollider();
        LoadRoleTempTips();
        CacheAnimationTime();
        InitHitEffect();
        InitShadowObject();
        OnRoleStart();

        // If scriptableObjectCollect is missing, the wait is skipped and loading finishes in the
        // same frame.
        while (scriptableObjectCollect != null && !scriptableObjectCollect.isInitFinish)
        {
            yield return null;
        }

        isInitFinish = true;
        if (GameWorld.GlobalBattleManager != null)
        {
            GameWorld.GlobalBattleManager.FinishedLoading(this);
        }
    }

    /// <summary>
    /// Adds or removes every handler in two mirrored lists, which must match line for line apart
    /// from += and -=. A handler left on the MsgHandler singleton or on the static
    /// PerformanceManager events would keep calling into a destroyed role. The battle manager
    /// handlers are skipped in both directions when no manager exists.
    /// </summary>
    protected virtual void RegisterEvent(bool isUnregister)
    {
        if (isUnregister)
        {
            mSkillController.receiveEmitterEvent -= ReceiveEventEmitter;
            mSkillController.receiveRotateEvent -= ReceiveEventAngle;
            mSkillController.receiveStateEvent -= ReceiveEventState;
            mSkillController.receiveSkillShiftEvent -= ReceiveEventSkillShift;
            mSkillController.receiveAnimationShiftEvent -= ReceiveEventAnimationShift;
            mSkillController.receiveDisappearEvent -= ReceiveEventDisappear;
            mSkillController.receiveAttackEvent -= ReceiveEventAttack;
            mSkillController.receiveDirTurnAssert -= ReceiveDirTurnAssert;

            mAnimationEventSender.hasTarget -= HasTarget;

            if (GameWorld.GlobalBattleManager != null)
            {
                GameWorld.GlobalBattleManager.battleEnd -= OnGameOver;
                GameWorld.GlobalBattleManager.playerDeathAnimaEnd -= OnPlayerDeathAnimaEnd;
                GameWorld.GlobalBattleManager.enemyDeathAnimaEnd -= OnEnemyDeathAnimaEnd;
                GameWorld.GlobalBattleManager.battleStart -= OnBattleStart;
            }

            mRotateController.startRotate -= mAnimationCtrl.ResetRotate;
            mRotateController.endRotate -= mAnimationCtrl.EndRotate;
            mMoveCtrl.MoveStop -= ReceiveMoveStop;
            mRoleTriggerController.bodyEnter -= OnBodyEnter;
            mRoleTriggerController.bodyExit -= OnBodyExit;
            mRoleTriggerController.targetEnter -= OnTargetEnter;
            mRoleTriggerController.targetExit -= OnTargetExit;
            Singleton<MsgHandler>.Instance.AttackSingResult -= ReceiveAttackSingResult;
            Singleton<MsgHandler>.Instance.RoleMove -= ReceiveServerRoleMove;
            Singleton<MsgHandler>.Instance.ActorTurnDirection -= ReceiveActorTurnDirection;
            Singleton<MsgHandler>.Instance.AnimationPlayResult -= ReceiveAnimationPlayResult;
            Singleton<MsgHandler>.Instance.MonsterPartDestroyResult -= ReceiveMonsterPartDestroy;
            Singleton<MsgHandler>.Instance.ActorStiffNotify -= ReceiveActorStiff;
            PerformanceManager.OnShadowDisable -= OnShadowDisable;
            PerformanceManager.OnShadowEnable -= OnShadowEnable;
        }
        else
        {
            mSkillController.receiveEmitterEvent += ReceiveEventEmitter;
            mSkillController.receiveRotateEvent += ReceiveEventAngle;
            mSkillController.receiveStateEvent += ReceiveEventState;
            mSkillController.receiveSkillShiftEvent += ReceiveEventSkillShift;
            mSkillController.receiveAnimationShiftEvent += ReceiveEventAnimationShift;
            mSkillController.receiveDisappearEvent += ReceiveEventDisappear;
            mSkillController.receiveAttackEvent += ReceiveEventAttack;
            mSkillController.receiveDirTurnAssert += ReceiveDirTurnAssert;

            mAnimationEventSender.hasTarget += HasTarget;

            if (GameWorld.GlobalBattleManager != null)
            {
                GameWorld.GlobalBattleManager.battleEnd += OnGameOver;
                GameWorld.GlobalBattleManager.playerDeathAnimaEnd += OnPlayerDeathAnimaEnd;
                GameWorld.GlobalBattleManager.enemyDeathAnimaEnd += OnEnemyDeathAnimaEnd;
                GameWorld.GlobalBattleManager.battleStart += OnBattleStart;
            }

            // Rotation start and end go straight to the animation controller, not through a
            // handler in this class.
            mRotateController.startRotate += mAnimationCtrl.ResetRotate;
            mRotateController.endRotate += mAnimationCtrl.EndRotate;
            mMoveCtrl.MoveStop += ReceiveMoveStop;
            mRoleTriggerController.bodyEnter += OnBodyEnter;
            mRoleTriggerController.bodyExit += OnBodyExit;
            mRoleTriggerController.targetEnter += OnTargetEnter;
            mRoleTriggerController.targetExit += OnTargetExit;
            Singleton<MsgHandler>.Instance.AttackSingResult += ReceiveAttackSingResult;
            Singleton<MsgHandler>.Instance.RoleMove += ReceiveServerRoleMove;
            Singleton<MsgHandler>.Instance.ActorTurnDirection += ReceiveActorTurnDirection;
            Singleton<MsgHandler>.Instance.AnimationPlayResult += ReceiveAnimationPlayResult;
            Singleton<MsgHandler>.Instance.MonsterPartDestroyResult += ReceiveMonsterPartDestroy;
            Singleton<MsgHandler>.Instance.ActorStiffNotify += ReceiveActorStiff;
            PerformanceManager.OnShadowDisable += OnShadowDisable;
            PerformanceManager.OnShadowEnable += OnShadowEnable;
        }
    }

    private void InitAnimationNameList()
    {
        // Registers each state name from the motion name table with AnimationCtrl. Nothing is
        // added when there is no collect or the pair list is null.
        if (scriptableObjectCollect != null)
        {
            List<StateNamePair> _StateNameList = scriptableObjectCollect.modelMotionNameData.pairs;
            if (_StateNameList != null)
            {
                foreach (StateNamePair _Pair in _StateNameList)
                {
                    mAnimationCtrl.AddAnimationName(_Pair.stateName);
                }
            }
        }
    }

    private void InitComponentData()
    {
        // Roles without a gameActor keep their ragdoll setting. All other roles start with the
        // ragdoll off, and SetRagdollEnable changes it later.
        if (gameActor == null)
        {
            return;
        }
        if (mRagdollController != null)
        {
            mRagdollController.enableRagdoll = false;
        }
    }

    private void InitSkillEndCallback()
    {
        // For AI actors, the end events of skills outside the fixed slots are hooked first. Then
        // the end animation of each of the five slots is hooked. Attack and roll go straight to
        // their end handlers. The skill-slot lambdas read the slot again when they fire, so
        // ReceiveRoleSkillUseEnd compares with whatever skill is in that slot at that moment.
        if (gameActor != null && gameActor.IsHasAI())
        {
            RegistAllSkillEndCallback();
        }
        
        //普通连招，技能，翻滚通过角色动作状态切换进入待机动作，而不是监听动作结束
        ActorSkill _Skill = GetSkillData(e_type_skill_usePos.pos_attack);
        if (_Skill != null)
        {
            // The skill table's end animation state is cast to eAnimationState. If no motion name
            // matches it, AddAnimationCallback registers nothing and the role has to leave the
            // state some other way.
            AddAnimationCallback((eAnimationState)_Skill.GetEndAnimeState(), null, ReceiveNormailAttackEnd);
        }
        _Skill = GetSkillData(e_type_skill_usePos.pos_skill1);
        if (_Skill != null)
        {
            AddAnimationCallback((eAnimationState)_Skill.GetEndAnimeState(), null, () =>
            {
                ReceiveRoleSkillUseEnd(GetSkillData(e_type_skill_usePos.pos_skill1));
            });
        }
        _Skill = GetSkillData(e_type_skill_usePos.pos_skill2);
        if (_Skill != null)
        {
            AddAnimationCallback((eAnimationState)_Skill.GetEndAnimeState(), null, () =>
            {
                ReceiveRoleSkillUseEnd(GetSkillData(e_type_skill_usePos.pos_skill2));
            });
        }
        _Skill = GetSkillData(e_type_skill_usePos.pos_skill3);
        if (_Skill != null)
        {
            AddAnimationCallback((eAnimationState)_Skill.GetEndAnimeState(), null, () =>
            {
                ReceiveRoleSkillUseEnd(GetSkillData(e_type_skill_usePos.pos_skill3));
            });
        }
        _Skill = GetSkillData(e_type_skill_usePos.pos_roll); //翻滚
        if (_Skill != null)
        {
            AddAnimationCallback((eAnimationState)_Skill.GetEndAnimeState(), null, ReceiveRollingEnd);
        }
    }
    /// <summary>
    /// 注册其余技能结束回调，例如行为树里等其他奇怪位置的技能
    /// 需要明确告知是翻滚还是其他
    /// </summary>
    protected void RegistAllSkillEndCallback()
    {
        // Collects the five slot skills; entries may be null. Each skill of the actor that is not
        // one of them, compared by reference, gets ReceiveRollingEnd on its end animation. Such
        // skills therefore return the role to Standby and fire OnRollingEnd. Example: with slot
        // skill A and a behaviour-tree-only skill B, only B is hooked here.
        List<ActorSkill> _NormalSkillList = new List<ActorSkill>();
        _NormalSkillList.Add(GetSkillData(e_type_skill_usePos.pos_attack));  //普通攻击
        _NormalSkillList.Add(GetSkillData(e_type_skill_usePos.pos_skill1));  //技能1
        _NormalSkillList.Add(GetSkillData(e_type_skill_usePos.pos_skill2));
        _NormalSkillList.Add(GetSkillData(e_type_skill_usePos.pos_skill3));
        _NormalSkillList.Add(GetSkillData(e_type_skill_usePos.pos_roll));    //翻滚

        Dictionary<int, ActorSkill> _SkillList = gameActor.GetSkillList();
        foreach (var item in _SkillList)
        {
            ActorSkill _Skill = item.Value;
            bool _Find = false;
            foreach (ActorSkill _NormalSkill in _NormalSkillList)
            {
                if (_NormalSkill == _Skill)
                {
                    _Find = true;
                    break;
                }
            }
            if (!_Find && _Skill != null)
            {
                AddAnimationCallback((eAnimationState)_Skill.GetEndAnimeState(), null, ReceiveRollingEnd);
            }
        }
    }

    private void InitAnimationEndCallback()
    {
        AddAnimationCallback(eAnimationState.Standby_1, null, OnStandbyAnimaEnd);
        AddAnimationCallback(eAnimationState.Opening, null, OnOpeningEnd);
        AddAnimationCallback(eAnimationState.Death, null, OnDeathEnd);
        AddAnimationCallback(eAnimationState.Victory, null, OnVictoryEnd);
        AddAnimationCallback(eAnimationState.Fail, null, OnFailEnd);
    }

    private void InitPartData()
    {
        // Part IDs are 1-based. For an NPC with 3 parts, parts 1, 2 and 3 are copied from
        // GetBodyPartById into the parts controller. Actors that are not a GameNpc skip this step.
        GameNpc _Npc = gameActor as GameNpc;
        if (_Npc != null)
        {
            for (int i = 0; i < _Npc.GetPartCount(); i++)
            {
                int _PartID = i + 1;
                mRolePartsController.SetPartData(_PartID, _Npc.GetBodyPartById(_PartID));
            }
        }
    }

    private void InitBodyCollider()
    {
        // For each configured collider, removes the trigger colliders on the target part and adds
        // one new trigger collider of the configured type. Non-trigger colliders stay. Entries
        // whose part GetPart cannot find are skipped.
        if (scriptableObjectCollect == null || scriptableObjectCollect.bodyColliderCollect == null)
        {
            return;
        }
        foreach (var _BodySize in scriptableObjectCollect.bodyColliderCollect.colliders)
        {
            MonoBehaviour _BodySizeTarget = GetPart(_BodySize.partID);
            if (_BodySizeTarget == null)
            {
                continue;
            }
            //移除自带的碰撞盒 
            Collider[] _ColliderList = _BodySizeTarget.GetComponents<Collider>();
            foreach (Collider _Collider in _ColliderList)
            {
                if (_Collider.isTrigger)
                {
                    // Unity's Destroy takes effect at the end of the frame, so the removed
                    // colliders still exist while the replacement is added.
                    Destroy(_Collider);
                }
            }

            Collider _ExistCollider = null;
            // Any collider type other than Box gets a capsule.
            if (_BodySize.colliderType == eModelColliderType.Box)
            {
                _ExistCollider = _BodySizeTarget.gameObject.AddComponent<BoxCollider>();
            }
            else
            {
                _ExistCollider = _BodySizeTarget.gameObject.AddComponent<CapsuleCollider>();
            }

            _ExistCollider.isTrigger = true;
            if (_ExistCollider is BoxCollider)
            {
                BoxCollider _Box = _ExistCollider as BoxCollider;
                _Box.center = _BodySize.center;
                _Box.size = _BodySize.size;
            }
            else if (_ExistCollider is CapsuleCollider)
            {
                CapsuleCollider _Capsule = _ExistCollider as CapsuleCollider;
                _Capsule.center = _BodySize.center;
                _Capsule.radius = _BodySize.radius;
                // Center and radius come from the collider data, but the capsule height is set to
                // a fixed 3.
                _Capsule.height = 3;
            }
        }
    }

    private void LoadRoleTempTips()
    {
        // Only hero-style roles get a marker. The load callback instantiates the asset, parents it
        // at the role's origin and hides it, and Debut shows it later. A null asset or a failed
        // cast to GameObject leaves no marker.
        if (!isHeroStyle)
        {
            return;
        }
        var _OnLoadFinish = new AssetManager.ObjectCallback((int iID, UnityEngine.Object iAsset, System.Object iCallbackData) =>
        {
            if (iAsset == null)
            {
                return;
            }

            mRoleTeamTips = UnityEngine.Object.Instantiate(iAsset) as GameObject;
            if (mRoleTeamTips == null)
            {
                return;
            }

            mRoleTeamTips.transform.parent = transform;
            mRoleTeamTips.transform.localPosition = Vector3.zero;
            mRoleTeamTips.SetActive(false);
        });

        if (this is MainPlayerController)
        {
            Singleton<AssetManager>.Instance.LoadObject(ROLE_TEAM_TIP_SELF, _OnLoadFinish, null);
        }
        else if(gameActor.GetBattleTeam() == e_type_battle_team.player )
        {
            Singleton<AssetManager>.Instance.LoadObject(ROLE_TEAM_TIP_FRIEND, _OnLoadFinish, null);
        }
        else if (gameActor.GetBattleTeam() == e_type_battle_team.enemy)
        {
            Singleton<AssetManager>.Instance.LoadObject(ROLE_TEAM_TIP_ENEMY, _OnLoadFinish, null);
        }
    }

    private void CacheAnimationTime()
    {
        // Caches the hit-reaction clip lengths that RunStiff uses. A state with no motion name
        // caches 0, which makes that phase's wait end at once.
        this.injuredUpTime = GetStateClipLength(eAnimationState.InjuredUp);
        this.injuredFlyingDownTime = GetStateClipLength(eAnimationState.InjuredFlyingDown);
        this.injuredFlyingCollidingTime = GetStateClipLength(eAnimationState.InjuredFlyingColliding);
        this.injuredFlyingSafeTime = GetStateClipLength(eAnimationState.InjuredFlyingSafe);
        this.injuredFlyingSafePoseUp = GetStateClipLength(eAnimationState.InjuredFlyingSafePoseUp);
    }

    private void InitHitEffect()
    {
        // Adds a HitEffect to each child renderer that has a shared material. The list is kept so
        // that death, debut and release can switch the effects on or off.
        mHitEffects = new List<HitEffect>();

        Renderer[] _Renderers = GetComponentsInChildren<Renderer>();
        if (_Renderers == null)
        {
            return;
        }

        foreach (Renderer _Render in _Renderers)
        {
            if (_Render.sharedMaterial == null)
            {
                continue;
            }
            HitEffect _HitEffect = _Render.gameObject.AddComponent<HitEffect>();
            mHitEffects.Add(_HitEffect);
        }
    }

    private void InitShadowObject()
    {
        // Iterating a Transform visits only direct children, so a "Shadow" object deeper in the
        // hierarchy is not found.
        foreach (Transform _Child in transform)
        {
            if (_Child.name == "Shadow")
            {
                mShadowObject = _Child.gameObject;
                fakemShadowEnable = !PerformanceManager.shadowEnable;
                break;
            }
        }
    }

    private void SetRoleState(eRoleState iTargetState, float iRecoverTime = 0)
    {
        // Sets the state, including the setter's discontinue and standby side effects, and always
        // cancels any pending recovery. A positive iRecoverTime schedules a return to Standby with
        // a 0.2 blend. Example: ReceiveMonsterPartDestroy passes a 1.5 s clip length, so the role
        // returns to Standby after 1.5 s unless another SetRoleState call cancels it first.
        roleState = iTargetState;

        if (mRoleStateRecoverCoroutine != null)
        {
            StopCoroutine(mRoleStateRecoverCoroutine);
        }

        if (iRecoverTime <= 0)
        {
            return;
        }

        Action _OnRecoverStandby = () =>
        {
            StandbyState();
            mAnimationCtrl.Standby(0.2f);
        };
        mRoleStateRecoverCoroutine = Utility.WaitForSecondsToDoSomething(iRecoverTime, _OnRecoverStandby);
        StartCoroutine(mRoleStateRecoverCoroutine);
    }

    private void CheckRoleStatus()
    {
        // Picks one status by fixed priority: Frozen, then Burning, Posion, Paralysis, Invin,
        // Body, and Non otherwise. A role that is both frozen and burning shows only Frozen.
        if (gameActor == null || gameActor.FightGameObj == null)
        {
            return;
        }
        GameFight _Fight = gameActor.FightGameObj;
        if (_Fight.IsFrozen)
        {
            roleStatus = eRoleStatus.Frozen;
        }
        else if (_Fight.IsBurning)
        {
            roleStatus = eRoleStatus.Burning;
        }
        else if (_Fight.IsPosion)
        {
            roleStatus = eRoleStatus.Posion;
        }
        else if (_Fight.IsParalysis)
        {
            roleStatus = eRoleStatus.Paralysis;
        }
        else if (_Fight.IsInvin)
        {
            roleStatus = eRoleStatus.Invin;
        }
        else if (_Fight.IsBody)
        {
            roleStatus = eRoleStatus.Body;
        }
        else
        {
            roleStatus = eRoleStatus.Non;
        }
    }

    bool mPreFrameIsGap;
    /// <summary>
    /// Detects edges of IsGasp and runs the start hook once when gasping begins and the end hook
    /// once when it stops. While a skill or roll is running, the start is deferred. mPreFrameIsGap
    /// is updated only after a hook fires, so the check repeats every frame until the role is free.
    /// </summary>
    private void CheckMPNotEnough()
    {
        if (gameActor == null)
        {
            return;
        }

        if (mPreFrameIsGap == gameActor.FightGameObj.IsGasp)
        {
            return;
        }
        if (gameActor.FightGameObj.IsGasp)
        {
            if (!isUseingSkill)
            {
                OnRoleStartGasp();
                mPreFrameIsGap = gameActor.FightGameObj.IsGasp;
            }
        }
        else
        {
            OnRoleEndGap();
            mPreFrameIsGap = gameActor.FightGameObj.IsGasp;
        }
    }

    private bool HasTarget()
    {
        // Answers AnimationEventSender's hasTarget query. It is true when the trigger controller
        // holds at least one target and false when there is no trigger controller.
        return mRoleTriggerController != null ? mRoleTriggerController.targetCount != 0 : false;
    }

    protected virtual void OnRoleUpdate()
    {

    }

    protected virtual void OnRoleLateUpdate()
    {

    }

    private void Update()
    {
        // Death is handled once: OnRoleDeath runs and the component disables itself, so Update and
        // its status polling stop. Otherwise statuses and gasp are polled before the subclass hook
        // runs.
        if (isDeath)
        {
            OnRoleDeath();
            enabled = false;
            return;
        }

        CheckRoleStatus();
        CheckMPNotEnough();

        OnRoleUpdate();
    }

    private void LateUpdate()
    {
        OnRoleLateUpdate();
    }

    protected virtual void OnRoleDestroy()
    {

    }

    private void OnDestroy()
    {
        // Unsubscribes before the components are removed, because RegisterEvent(true) still reads
        // mSkillController, mRotateController and the other references.
        OnRoleDestroy();

        //自动反注册
        RegisterEvent(true);

        this.RemoceComponent<AnimationCtrl>();
        this.RemoceComponent<MoveControl>();
        this.RemoceComponent<HitEffect>();
        this.RemoceComponent<RagdollController>();
        this.RemoceComponent<RotateController>();
        this.RemoceComponent<AnimationEventSender>();
    }

    protected virtual void OnRoleDeath()
    {
        // Enters Death, starts the Death clip with no blend, and stops movement, any running hit
        // reaction, hit effects, the combo and status effects. It also hides the team marker.
        SetRoleState(eRoleState.Death);

        mAnimationCtrl.Play(eAnimationState.Death, 0f);
        mMoveCtrl.enabled = false;
        if (mStiffCoroutine != null)
        {
            StopCoroutine(mStiffCoroutine);
        }

        if (mHitEffects != null)
        {
            foreach (HitEffect _HitEffect in mHitEffects)
            {
                _HitEffect.DisableBehind();
                _HitEffect.StopHitEffect();
            }
        }

        mSkillController.StopCombo();
        mStatusEffectController.StopStatus();

        ShowRoleTeamTips(false);
    }

    protected virtual void OnRoleDebut()
    {
        // The opening clip plays only when the fight object asks for it. The role is then reset
        // and hit effects are switched back on.
        if(gameActor.FightGameObj.IsPlayOpenAni)
        {
            mAnimationCtrl.Play(eAnimationState.Opening, 0f);
        }
        ResetRole();
        if (mHitEffects != null)
        {
            foreach (HitEffect _HitEffect in mHitEffects)
            {
                _HitEffect.EnableBehind();
            }
        }

    }

    protected virtual void OnRoleSkillUseEnd()
    {

    }

    protected virtual void OnNormailAttackEnd()
    {

    }

    protected virtual void OnRollingEnd()
    {

    }

    protected virtual void OnStandby()
    {

    }

    protected virtual bool OnMoveStop()
    {
        return true;
    }

    protected virtual void OnStandbyAnimaEnd()
    {
        // End callback of Standby_1. It forces Standby if the state has moved on while the idle
        // clip was playing.
        if (roleState != eRoleState.Standby)
        {
            StandbyState();
        }
    }

    protected virtual void OnOpeningEnd()
    {

    }

    protected virtual void OnDeathEnd()
    {

    }

    protected virtual void OnVictoryEnd()
    {

    }

    protected virtual void OnFailEnd()
    {

    }

    protected virtual void OnInjuredUpEnd()
    {

    }

    protected virtual void OnPlayerDeathAnimaEnd()
    {

    }

    protected virtual void OnEnemyDeathAnimaEnd()
    {

    }

    protected virtual void OnRoleStartGasp()
    {

    }

    protected virtual void OnRoleEndGap()
    {

    }

    /// <summary>
    /// 使用技能之后的逻辑
    /// </summary>
    /// <param name="iSkill"></param>
    protected virtual void OnUseSkill(ActorSkill iSkill)
    {

    }

    protected virtual void OnSkillDiscontinue()
    {

    }

    protected virtual void OnRoleStiff(Vector3 iDirection, Vector3 iStopPosition)
    {

    }

    protected virtual void OnBattleStart()
    {

    }

    protected virtual void OnGameOver(bool iPlayerWin, bool isTimeOut)
    {

    }

    protected virtual void OnAnimationEventShift(ComboEventType eventType, Vector3 targetPosition, int iComboIndex)
    {

    }

    protected virtual void OnAnimationEventDisappearStart(int iComboIndex)
    {

    }

    protected virtual void OnAnimationEventDisappearEnd(int iComboIndex)
    {

    }

    protected virtual void OnAnimationEventAngle(int endAngle, int iComboIndex)
    {

    }

    protected virtual void OnAnimationEventState(int iComboIndex)
    {

    }

    protected virtual void OnAnimationEventEmitter(int iComboIndex, int emitterID, int tableID, bool isClientCreate)
    {

    }

    protected virtual void OnAnimationEventAttack(AnimationEventData obj, int iComboIndex)
    {

    }

    protected virtual void OnBodyEnter(MonoGameActor iMonoGameActor, RolePartRegister iPart)
    {
        
    }

    protected virtual void OnBodyExit(MonoGameActor iMonoGameActor, RolePartRegister iPart)
    {
        
    }

    protected virtual void OnTargetEnter(MonoGameActor iMonoGameActor, RolePartRegister iPart)
    {
    }

    protected virtual void OnTargetExit(MonoGameActor iMonoGameActor, RolePartRegister iPart)
    {

    }

    public virtual Rigidbody GetAnimationRigidbody()
    {
        return null;
    }

    protected virtual void OnAttackSingResult(SingHandleData resultData)
    {

    }

    protected virtual void OnServerRoleMove(List<ServerPoint> movePosList)
    {

    }

    protected virtual void OnActorTurnDirection(int newAngle, ServerPoint position, int speed)
    {

    }

    protected virtual void OnAnimationPlayResult(int animeStateID, int animeTime, ServerPoint point, ServerAngle angle)
    {

    }

    protected virtual void OnStatusEnable(eRoleStatus iEnableStatus)
    {
        // Example: Burning on a role with bodySize 1 enables STATUS_EFFECT_ASSET_ID[0][1]. Invin,
        // Body and Non fall to default and stop the status effect.
        int _TargetSize = (int)mStatusEffectController.bodySize;
        switch (iEnableStatus)
        {
            case eRoleStatus.Frozen:
                mStatusEffectController.EnableStuts(STATUS_EFFECT_ASSET_ID[3][_TargetSize]);
                break;
            case eRoleStatus.Burning:
                mStatusEffectController.EnableStuts(STATUS_EFFECT_ASSET_ID[0][_TargetSize]);
                break;
            case eRoleStatus.Posion:
                mStatusEffectController.EnableStuts(STATUS_EFFECT_ASSET_ID[1][_TargetSize]);
                break;
            case eRoleStatus.Paralysis:
                mStatusEffectController.EnableStuts(STATUS_EFFECT_ASSET_ID[2][_TargetSize]);
                break;
            default:
                mStatusEffectController.StopStatus();
                break;
        }
    }

    protected virtual void OnMonsterPartDestroy(float iAnimationTime)
    {

    }

    protected override GameObject OnReleaseGameObject()
    {
        // Puts the object into a neutral pose before release: no ragdoll, movement and rotation
        // disabled, effects and combo stopped, animation triggers reset, and Standby_1 playing.
        // The component disables itself, so Update stops until it is enabled again.
        base.OnReleaseGameObject();
        SetRagdollEnable(false);
        mMoveCtrl.enabled = false;
        mRotateController.Stop();
        mRotateController.enabled = false;
        mStatusEffectController.StopStatus();
        if (mHitEffects != null)
        {
            foreach (HitEffect _HitEffect in mHitEffects)
            {
                _HitEffect.DisableBehind();
                _HitEffect.StopHitEffect();
            }
        }
        mSkillController.StopCombo();
        enabled = false;
        mAnimationCtrl.ResetAllTrigger();
        mAnimationCtrl.Play(eAnimationState.Standby_1, 0f);
        ShowRoleTeamTips(false);
        return gameObject;
    }

    protected virtual void OnShadowDisable()
    {
        // Inverse mapping: when performance shadows are turned off, the child shadow object is
        // shown instead.
        fakemShadowEnable = true;
    }

    protected virtual void OnShadowEnable()
    {
        fakemShadowEnable = false;
    }

    protected virtual void OnDirTurnAssert()
    {

    }
    #region //控制逻辑

    public bool MoveScreenDirevtion(Vector2 iDirection)
    {
        // Turns a joystick vector into a ground target relative to the camera. A zero vector stops
        // a running move and returns false. Example: with the camera facing world +Z, forward is
        // (0,0,1) and right is (1,0,0), so input (1,0) targets a point one RoleMoveSpeed along +X
        // from the role.
        if (iDirection == Vector2.zero)
        {
            if (isMoveing)
            {
                StopMove();
            }
            return false;
        }

        iDirection = iDirection.normalized;
        Vector3 _XDirection = Camera.main.transform.TransformDirection(Vector3.forward);
        _XDirection.y = 0;
        _XDirection = _XDirection.normalized;
        // Swapping the flat forward vector to (z, 0, -x) turns it 90 degrees about Y, which gives
        // the camera's right on the ground plane.
        Vector3 _ZDirection = new Vector3(_XDirection.z, 0, -_XDirection.x);
        Vector3 _TargetDirection = iDirection.x * _ZDirection + iDirection.y * _XDirection;
        Vector3 _TargetPosition = this.transform.position + _TargetDirection * mMoveCtrl.RoleMoveSpeed;

        return Move(_TargetPosition, true);
    }

    /// <summary>
    /// 玩家朝目标移动，此移动不是服务器同步
    /// </summary>
    public bool Move(Vector3 iTargetPosition, bool iUseJoyStick = false)
    {
        // Fails when the state gate refuses. If the role is not already moving, the mover is
        // stopped first so the new path starts cleanly. The move animation and Moving state are
        // set only when a path exists and the role is not already Moving, so repeated joystick
        // calls do not restart the animation.
        if (!canMoving)
        {
            return false;
        }

        if (!isMoveing)
        {
            mMoveCtrl.Stop(true);
        }
        bool _HasPath = false; 
        if (iUseJoyStick)
        {
            _HasPath = mMoveCtrl.JoyStickMove(iTargetPosition);
        }
        else
        {
            _HasPath = mMoveCtrl.Move(iTargetPosition);
        }

        if (_HasPath && roleState != eRoleState.Moving)
        {
            mAnimationCtrl.Move();
            SetRoleState(eRoleState.Moving);
        }
        return _HasPath;
    }

    /// <summary>
    /// 此移动由服务器同步
    /// </summary>
    void ReceiveServerRoleMove(List<ServerPoint> movePosList, GameActor serverPlayer)
    {
        // MsgHandler events go to every role. This handler and the ones below forward only when
        // the message's actor is this role's gameActor.
        if (serverPlayer == gameActor)
        {
            OnServerRoleMove(movePosList);
        }
    }

    private void ReceiveActorTurnDirection(GameActor serverPlayer, int newAngle, ServerPoint position, int speed)
    {
        if (serverPlayer == gameActor)
        {
            OnActorTurnDirection(newAngle, position, speed);
        }
    }

    private void ReceiveAnimationPlayResult(GameActor actor, int animeStateID, int animTime, ServerPoint point, ServerAngle angle)
    {
        if (actor == gameActor)
        {
            OnAnimationPlayResult(animeStateID, animTime, point, angle);
        }
    }

    private void ReceiveAttackSingResult(SingHandleData resultData)
    {
        // A null result is logged and dropped.
        if (resultData == null)
        {
            Debug.LogError("OnAttackSingResult ==> 收到 null");
            return;
        }
        GameActor _SingActor = resultData.SingActor;
        if (_SingActor == gameActor)
        {
            OnAttackSingResult(resultData);
        }
    }

    private void ReceiveMonsterPartDestroy(GameActor actor, int animeID)
    {
        // Stops motion, enters PartDestory for the length of the given animation, and plays that
        // animation. SetRoleState's recovery coroutine returns the role to Standby after that
        // length. An animation ID without a motion name gives length 0, so no recovery is
        // scheduled.
        if (actor != gameActor)
        {
            return;
        }
        StopAction();
        float _AnimationTime = GetStateClipLength((eAnimationState)animeID);
        SetRoleState(eRoleState.PartDestory, _AnimationTime);
        mAnimationCtrl.Play(animeID, 0.1f);
        OnMonsterPartDestroy(_AnimationTime);
    }

    public void StopMove()
    {
        mMoveCtrl.Stop(true);
    }

    protected void StopAction()
    {
        // Stops both movement and rotation, whereas StopMove leaves any rotation running.
        mMoveCtrl.Stop(true);
        mRotateController.Stop();
    }

    protected void ResetMoveSetting()
    {
        shiftDirection = Vector3.zero;
    }

    private void ReceiveMoveStop()
    {
        // Callback for when movement stops. During Stiff it does nothing, so the hit reaction
        // keeps control of the state. During a skill or roll it only clears the shift heading.
        // Otherwise a subclass can veto through OnMoveStop before the role returns to Standby.
        if (roleState == eRoleState.Stiff)
        {
            return;
        }

        if (isUseingSkill)
        {
            ResetMoveSetting();
        }
        else if (OnMoveStop())
        {
            StandbyState();
            mAnimationCtrl.Stop();
        }
    }

    /// <summary>
    /// 角色翻滚
    /// </summary>
    public void Rolling()
    {
        Rolling(Vector3.zero);
    }

    public void Rolling(Vector3 iDirection)
    {
        // The heading is stored before UseSkill so that ShiftPosition uses it for the roll's shift
        // events. Vector3.zero means shift along each event's own local offset.
        if (!canRolling)
        {
            return;
        }
        shiftDirection = iDirection;
        UseSkill(e_type_skill_usePos.pos_roll, Vector2.zero);
    }

    public ActorSkill GetSkillData(e_type_skill_usePos iSkillType)
    {
        if (gameActor == null)
        {
            return null;
        }
        return gameActor.GetSkillByPos(iSkillType);
    }

    /// <summary>
    /// 角色使用技能
    /// </summary>
    /// <param name="iType">技能类型</param>
    /// <param name="iDirection">技能朝向</param>
    public bool UseSkill(e_type_skill_usePos iType, Vector2 iDirection, bool iLockAction = true)
    {
        // Public entry point: checks canUseingSkill, then resolves the slot's skill from
        // gameActor. A missing actor or empty slot gives a null skill, and the overload returns
        // false.
        if (!canUseingSkill)
        {
            return false;
        }

        ActorSkill _SkillData = GetSkillData(iType);
        return UseSkill(_SkillData, iType, iDirection, iLockAction);
    }

    /// <summary>
    /// 玩家朝向指定方向并播放动画
    /// </summary>
    /// <param name="iActorSkill"></param>
    /// <param name="iType"></param>
    /// <param name="iDirection"></param>
    /// <returns></returns>
    protected bool UseSkill(ActorSkill iActorSkill, e_type_skill_usePos iType, Vector2 iDirection, bool iLockAction = true)
    {
        // Rejects a missing skill or a first animation state of 0 or below. The state is set
        // before anything plays, so the setter discontinues any previous skill. Slot types other
        // than the five listed leave the state unchanged. A nonzero direction turns the role
        // relative to the camera in the same way as MoveScreenDirevtion.
        if (iActorSkill == null) { return false; }
        int _FirstAnim = iActorSkill.GetFirstAnimeState();
        if (_FirstAnim <= 0) { return false; }

        switch (iType)
        {
            case e_type_skill_usePos.pos_attack:
                SetRoleState(eRoleState.Attack);
                break;
            case e_type_skill_usePos.pos_roll:
                SetRoleState(eRoleState.Rolling);
                break;
            case e_type_skill_usePos.pos_skill1:
            case e_type_skill_usePos.pos_skill2:
            case e_type_skill_usePos.pos_skill3:
                SetRoleState(eRoleState.UseSkill);
                break;
        }

        if (iDirection != Vector2.zero)
        {
            Vector3 _XDirection = Camera.main.transform.TransformDirection(Vector3.forward);
            _XDirection.y = 0.0f;
            _XDirection = _XDirection.normalized;
            Vector3 _ZDirection = new Vector3(_XDirection.z, 0, -_XDirection.x);
            Vector3 _TargetDirection = iDirection.x * _ZDirection + iDirection.y * _XDirection;
            transform.rotation = Quaternion.LookRotation(_TargetDirection);
        }

        mMoveCtrl.Stop(false);
        // mSkillData must be set before FireSkill, because emitter events raised for this skill
        // read it.
        mSkillData = iActorSkill;
        mAnimationCtrl.Play((eAnimationState)_FirstAnim, 0.1f);
        mSkillController.FireSkill(mSkillData);
        OnUseSkill(iActorSkill);

        return true;
    }

    /// <summary>
    /// 角色位移
    /// </summary>
    /// <param name="iDirection"></param>
    /// <param name="iSpeed"></param>
    /// <returns></returns>
    private bool ShiftPosition(Vector3 iDirection, float iSpeed)
    {
        // Acts only during a skill or roll. The distance is the length of iDirection. The heading
        // is shiftDirection if one is set, or else iDirection turned into world space by the
        // role's rotation. Speed 0 jumps; any other speed is divided by 100. Example: offset
        // (0,0,2) at speed 500 with no stored heading moves 2 units forward at 5.
        if (isUseingSkill)
        {
            float _Length = Vector3.Distance(Vector3.zero, iDirection);
            shiftDirection = shiftDirection == Vector3.zero ? this.transform.TransformDirection(iDirection) : shiftDirection;
            Vector3 _NewPos = this.transform.position + shiftDirection.normalized * _Length;
            if (iSpeed == 0)
            {
                mMoveCtrl.JumpPosition(_NewPos);
            }
            else
            {
                mMoveCtrl.MoveToTarget(_NewPos, iSpeed / 100f);
            }
            return true;
        }
        return false;
    }

    protected void Rotate(Quaternion iTo, float speed)
    {
        // Speed 0 rotates without a turn clip. Otherwise GetTurnDir picks TurnLeft when it returns
        // true and TurnRight when it returns false.
        mRotateController.Run(iTo, speed);
        if (speed != 0)
        {
            if (!ServerAngle.GetTurnDir(transform.rotation, iTo))
            {
                mAnimationCtrl.Play(eAnimationState.TurnRight, 0.1f);
            }
            else
            {
                mAnimationCtrl.Play(eAnimationState.TurnLeft, 0.1f);
            }
        }
    }

    private void StandbyState()
    {
        // Common way back to idle: clears the shift heading and the current skill, then sets
        // Standby, which also cancels a pending recovery. It plays no animation, so callers blend
        // to Standby themselves where needed.
        ResetMoveSetting();
        mSkillData = null;
        SetRoleState(eRoleState.Standby);
    }

    private void ReceiveNormailAttackEnd()
    {
        StandbyState();
        OnNormailAttackEnd();
    }

    private void ReceiveRoleSkillUseEnd(ActorSkill iActorSkill)
    {
        // A slot skill's end returns the role to Standby only when the finishing skill is still
        // the current one, so a skill that has already replaced it keeps running.
        // OnRoleSkillUseEnd runs either way.
        if (iActorSkill == mSkillData)
        {
            StandbyState();
        }
        OnRoleSkillUseEnd();
    }

    private void ReceiveRollingEnd()
    {
        StandbyState();
        OnRollingEnd();
    }

    private void ReceiveSkillDiscontinue()
    {
        // Called from the roleState setter on every real state change.
        mSkillData = null;
        mSkillController.StopCombo();
        OnSkillDiscontinue();
    }

    public bool Attack(bool iForcedAttack = false)
    {
        // Returns false when canAttack refuses, when there is no target and the attack is not
        // forced, or when UseSkill fails. When a target exists, nowTarget keeps it for subclasses.
        bool _Return = false;
        if (!canAttack)
        {
            return _Return;
        }

        nowTarget = mRoleTriggerController.GetTarget();
        if (nowTarget.Key != null)
        {
            Vector3 _Direction = nowTarget.Key.transform.position;
            _Direction.y = 0;

            _Return = UseSkill(e_type_skill_usePos.pos_attack, Vector2.zero, false);            //传Vector2.zero 移除朝向自动适应的攻击
        }
        else if (iForcedAttack) //如果行为树没有另外定义 那么默认情况下father节点给的就是需要强制攻击的
        {
            _Return = UseSkill(e_type_skill_usePos.pos_attack, Vector2.zero, false);
        }

        return _Return;
    }

    public void StopAttack(float transitionDuration = 0.2f)
    {
        // Acts only while in Attack. It returns to Standby with the given blend time and clears
        // the stored target.
        if (isAttacking)
        {
            StandbyState();
            mAnimationCtrl.Standby(transitionDuration);
            nowTarget = new KeyValuePair<RolePartRegister, MonoGameActor>(null, null);
        }
    }

    public void RoleStiff(GameActor iRole)
    {
        // Knockback computed on the client. The role is pushed along the direction from iRole's
        // position to this role, using the actor's own fly distance and speed.
        if (iRole == null)
        {
            return;
        }

        if (!canStiff)
        {
            return;
        }

        Vector3 _TargetPosition = iRole.Position;
        Vector3 _Direction = this.transform.position - _TargetPosition;
        Shift(_Direction.normalized);
    }

    public void ReceiveActorStiff(GameActor iServerPlayer, int iDirectionAngle, ServerPoint iStopPosition, int iStiffTime, e_type_stiff iStiffType)
    {
        // Knockback driven by the server. The speed is chosen so that the flight reaches the
        // server's stop point within the stiff time: 3 units in 1500 ms gives 2 units per second.
        // If the obstacle point reported by FlyMove lies more than 0.5 from the stop point, the
        // landing uses the colliding animation. The fly time is the distance to that point at this
        // speed, or 0 when the speed is 0.
        if (iServerPlayer != gameActor) 
            return;

        mMoveCtrl.Stop(true);
        mRotateController.Stop();

        Vector3 _EndPosition = iStopPosition.UnityPosition;
        float _TargetDistance = Vector3.Distance(_EndPosition, this.transform.position);
        float _StiffTime = iStiffTime / 1000.0f;
        float _TargetSpeed = _TargetDistance / _StiffTime;

        Vector3 _ColliderPosition = Vector3.zero;
        mMoveCtrl.FlyMove(_EndPosition, _TargetSpeed, out _ColliderPosition);

        bool _IsColliding = Vector3.Distance(_ColliderPosition, _EndPosition) > 0.5f;
        float _ColliderDistance = Vector3.Distance(_ColliderPosition, this.transform.position);
        float _ColliderTime = _TargetSpeed == 0 ? 0 : _ColliderDistance / _TargetSpeed;
        bool _IsSafe = iStiffType == e_type_stiff.Safe;
        Shift(_StiffTime, _ColliderTime, _IsSafe, _IsColliding);
    }

    private void Shift(Vector3 iDirection)
    {
        // Same flow as ReceiveActorStiff, but the distance and speed come from the actor's fly
        // settings and the total time from the fight object's remaining stiffness in milliseconds.
        // The subclass is then given the obstacle position.
        mMoveCtrl.Stop(true);
        mRotateController.Stop();

        float _TargetDistance = gameActor.GetFlyDistance();
        float _TargetSpeed = gameActor.GetFlySpeed();
        Vector3 _EndPosition = this.transform.position + iDirection.normalized * _TargetDistance;
        Vector3 _ColliderPosition = Vector3.zero;
        mMoveCtrl.FlyMove(_EndPosition, _TargetSpeed, out _ColliderPosition);
        float _ColliderDistance = Vector3.Distance(_ColliderPosition, this.transform.position);
        float _ColliderTime = _TargetSpeed == 0 ? 0 : _ColliderDistance / _TargetSpeed;
        bool _IsColliding = Vector3.Distance(_ColliderPosition, _EndPosition) > 0.5f;
        bool _IsSafe = gameActor.FightGameObj.stiff_type == e_type_stiff.Safe;
        float _StiffTime = gameActor.FightGameObj.RemainStiffTime() / 1000.0f;
        Shift(_StiffTime, _ColliderTime, _IsSafe, _IsColliding);

        OnRoleStiff(iDirection, _ColliderPosition);
    }

    /// <summary>
    /// 角色被击位移
    /// </summary>
    private void Shift(float iTotalTime, float iFlyTime, bool iFlyingSafe, bool iFlyingColliding)
    {
        // A new hit stops the running RunStiff, so only one reaction drives the animation and the
        // state at a time.
        if (mStiffCoroutine != null)
        {
            StopCoroutine(mStiffCoroutine);
        }
        mStiffCoroutine = RunStiff(iTotalTime, iFlyTime, iFlyingSafe, iFlyingColliding);
        StartCoroutine(mStiffCoroutine);
    }

    /// <summary>
    /// 执行制定时间内角色的受击动作
    /// </summary>
    /// <param name="iTotalTime"></param>
    /// <param name="iFlyTime"></param>
    /// <returns></returns>
    private System.Collections.IEnumerator RunStiff(float iTotalTime, float iFlyTime, bool iFlyingSafe, bool iFlyingColliding)
    {
        // Splits iTotalTime into fly, landing clip, lying pose and get-up clip. The landing clip
        // is subtracted from the fly time, and a negative result skips the fly phase. A safe stiff
        // replaces the total with the fly time. Example, not safe and no collision, with total 3,
        // fly 1, down 0.4 and up 0.8: fly 0.6, down 0.4, lie 3-0.6-0.4-0.8=1.2, then up 0.8.
        SetRoleState(eRoleState.Stiff);          //一个角色受击中 播放受击动画时状态

        if (iFlyingSafe)
        {
            iTotalTime = iFlyTime;
            iFlyTime -= injuredFlyingSafeTime;
        }
        else
        {
            if (!iFlyingColliding)
            {
                iFlyTime -= injuredFlyingDownTime;
            }
            else
            {
                iFlyTime -= injuredFlyingCollidingTime;
            }
        }
        if (iFlyTime >= 0)
        {
            mAnimationCtrl.InjuredFlying();

            iTotalTime -= iFlyTime;
            yield return StartCoroutine(WaitForSeconds(iFlyTime));
        }

        if (iFlyingSafe)
        {
            mAnimationCtrl.InjuredFlyingSafe();

            iTotalTime -= injuredFlyingSafeTime;
            yield return StartCoroutine(WaitForSeconds(injuredFlyingSafeTime));
        }
        else
        {
            if (!iFlyingColliding)
            {
                mAnimationCtrl.InjuredFlyingDown();

                iTotalTime -= injuredFlyingDownTime;
                yield return StartCoroutine(WaitForSeconds(injuredFlyingDownTime));
            }
            else
            {
                mAnimationCtrl.InjuredFlyingColliding();

                iTotalTime -= injuredFlyingCollidingTime;
                yield return StartCoroutine(WaitForSeconds(injuredFlyingCollidingTime));
            }
        }

        float _BackToStandbyTime = 0;

        if (iFlyingSafe)
        {
            _BackToStandbyTime = injuredFlyingSafePoseUp;
        }
        else
        {
            _BackToStandbyTime = injuredUpTime;
        }

        if (iFlyingSafe)
        {
            mAnimationCtrl.InjuredFlyingSafePose();
        }
        else
        {
            mAnimationCtrl.InjuredDownPose();
        }

        if (!(this is NPCController)) //待机时NPC在墙下会转头而玩家会在墙中
        {
            transform.rotation = Quaternion.LookRotation(-transform.forward); //需要调用行为器而不能直接改变transform.rotation,否则表现会自动回调来控制transform.rotation.
        }

        // What remains after the get-up clip is the lying time. If it is negative, the wait ends
        // immediately.
        iTotalTime -= _BackToStandbyTime;
        yield return StartCoroutine(WaitForSeconds(iTotalTime));

        if (iFlyingSafe)
        {
            mAnimationCtrl.InjuredFlyingSafeUp();
        }
        else
        {
            mAnimationCtrl.InjuredUp();
        }
        yield return StartCoroutine(WaitForSeconds(_BackToStandbyTime));
        mAnimationCtrl.Standby(0.2f);
        StandbyState();

        mStiffCoroutine = null;
        // The fight object is told the stiffness has ended only after the role is back in Standby.
        gameActor.FightGameObj.StopStiff();
    }

    /// <summary>
    /// 在规定时间内返回，用于动画等待
    /// </summary>
    /// <param name="iTime"></param>
    /// <returns></returns>
    private System.Collections.IEnumerator WaitForSeconds(float iTime)
    {
        // Nested coroutine that counts scaled frame time. A time of 0 or less ends without
        // yielding. ModelDisappear and AIIdle use Unity's WaitForSeconds type instead.
        float _Timer = 0;
        while (_Timer < iTime)
        {
            _Timer += Time.deltaTime;
            yield return null;
        }
    }

    #endregion

    #region //FXM Assistant
    /// <summary>
    /// 显示或隐藏角色模型的所有渲染器
    /// </summary>
    private void SetModelRenderer(bool iEnable)
    {
        // GetComponentsInChildren without arguments skips inactive objects, so only renderers that
        // are active at call time are switched.
        Renderer[] _Samples = GetComponentsInChildren<Renderer>();

        foreach (var _Render in _Samples)
        {
            _Render.enabled = iEnable;
        }
    }
    #endregion

    #region AnimationHelper
    //动作名称管理器

    protected string GetStateMotionName(eAnimationState iState)
    {
        // Searches the motion table linearly for a stateName equal to the enum's name. Example:
        // eAnimationState.Death matches a pair whose stateName is "Death". Returns an empty string
        // when there is no collect, no table or no match.
        if (scriptableObjectCollect == null)
        {
            return string.Empty;
        }
        if (scriptableObjectCollect.modelMotionNameData == null)
        {
            return string.Empty;
        }
        List<StateNamePair> _Pairs = scriptableObjectCollect.modelMotionNameData.pairs;
        foreach (StateNamePair _Pair in _Pairs)
        {
            if (_Pair.stateName == iState.ToString())
            {
                return _Pair.motionName;
            }
        }
        return string.Empty;
    }

    protected float GetStateClipLength(eAnimationState state)
    {
        // A state with no motion name reports length 0 instead of asking the event sender.
        string _MotionName = GetStateMotionName(state);
        if (_MotionName == string.Empty)
        {
            return 0;
        }
        return mAnimationEventSender.GetAnimationClipLenght(_MotionName);
    }

    //动作回调辅助
    protected void AddAnimationCallback(eAnimationState iState, Action iStartCallback, Action iEndCallback)
    {
        // Either callback may be null. Nothing is registered when the state has no motion name.
        string _MotionName = GetStateMotionName(iState);
        if (string.IsNullOrEmpty(_MotionName))
        {
            return;
        }

        if (iStartCallback != null)
        {
            mAnimationCtrl.AddAnimationEvent(_MotionName, START_ANIMATION_ENEVT_TIME, iStartCallback);
        }

        if (iEndCallback != null)
        {
            mAnimationCtrl.AddAnimationEvent(_MotionName, END_ANIMATION_ENEVT_TIME, iEndCallback);
        }
    }

    //控制器动作事件辅助
    private void InitComboEvent()
    {
        // Hands each combo from the actor's use list to SkillController. Roles without an actor
        // register none.
        if (gameActor == null)
        {
            return;
        }
        List<Combo> _CombolList = gameActor.GetUseComboList();
        foreach (Combo _Combo in _CombolList)
        {
            mSkillController.AddCombo(_Combo);
        }
    }

    private void ReceiveEventEmitter(EmitterEventData iEvent, int iComboIndex)
    {
        int _EmitterID = Singleton<FlyEmitterManager>.Instance.EmitterId;
        // Reads the manager's EmitterId once and passes that same value to both AddEmitter and the
        // hook. The bool returned by AddEmitter arrives as isClientCreate.
        bool _Return = Singleton<FlyEmitterManager>.Instance.AddEmitter(mSkillData, iComboIndex, this, iEvent.emitterID, _EmitterID);
        OnAnimationEventEmitter(iComboIndex, _EmitterID, iEvent.emitterID, _Return);
    }

    private void ReceiveEventAngle(RotateModelEventData iEvent, int iComboIndex)
    {
        // Adds the event angle to the current yaw while keeping pitch and roll. The new facing is
        // then reported as a ServerAngle value.
        transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y + iEvent.angle, transform.eulerAngles.z);
        //OGTG-1655 朝向异常 通知服务器朝向
        int _Angle = new ServerAngle(transform.rotation).angle;
        OnAnimationEventAngle(_Angle, iComboIndex);
    }

    private void ReceiveEventState(StateEventData data, int iComboIndex)
    {
        OnAnimationEventState(iComboIndex);
        // Applies the combo event's stoic and invincible times to the fight object, after the
        // subclass hook runs.
        gameActor.FightGameObj.SetStateByComboTime(data.stoicTime, data.invincibleTime);
    }

    private void ReceiveEventSkillShift(SkillShiftEventData iEvent, int iComboIndex)
    {
        Vector3 _Direction = iEvent.serverPoint.UnityPosition;
        int _Speed = iEvent.speed;
        // The move starts first. The reported target is the current position plus the event offset
        // turned by the role's rotation. Nothing is reported outside a skill or roll.
        bool _Return = ShiftPosition(_Direction, _Speed);
        if (_Return)
        {
            Vector3 _TargetPosition = this.transform.position + this.transform.TransformDirection(_Direction);
            OnAnimationEventShift(ComboEventType.skillShiftEvent, _TargetPosition, iComboIndex);
        }
    }

    private void ReceiveEventAnimationShift(AnimationShiftEventData iEvent, int iComboIndex)
    {
        Vector3 _Direction = iEvent.serverPoint.UnityPosition;
        int _Speed = iEvent.speed;
        bool _Return = ShiftPosition(_Direction, _Speed);
        if (_Return)
        {
            Vector3 _TargetPosition = this.transform.position + this.transform.TransformDirection(_Direction);
            OnAnimationEventShift(ComboEventType.animShiftEvent, _TargetPosition, iComboIndex);
        }
    }

    private void ReceiveEventDisappear(DisappearEventData iEvent, int iComboIndex)
    {
        // A new disappear event restarts the timer, so the renderers come back disappearTime
        // milliseconds after the latest event.
        if (mModelDisappearCoroutine != null)
        {
            StopCoroutine(mModelDisappearCoroutine);
        }
        mModelDisappearCoroutine = ModelDisappear(iEvent.disappearTime, iComboIndex);
        StartCoroutine(mModelDisappearCoroutine);
    }

    private void FinishModelDisappear(int iComboIndex)
    {
        mModelDisappearCoroutine = null;
        mAnimationCtrl.EndDisappear();
    }

    private System.Collections.IEnumerator ModelDisappear(float iTime, int iComboIndex)
    {
        // iTime is in milliseconds. The renderers are hidden for that long, then restored before
        // the end hook runs.
        OnAnimationEventDisappearStart(iComboIndex);
        SetModelRenderer(false);
        yield return new WaitForSeconds(iTime / 1000.0f);
        SetModelRenderer(true);
        FinishModelDisappear(iComboIndex);
        OnAnimationEventDisappearEnd(iComboIndex);
    }

    private void ReceiveEventAttack(AnimationEventData obj, int iComboIndex)
    {
        OnAnimationEventAttack(obj, iComboIndex);
    }

    private void ReceiveDirTurnAssert()
    {
        OnDirTurnAssert();
    }

    /// <summary>
    /// 获取角色需要预加载的特效ID
    /// </summary>
    public int[] GetRoleUseEffectIDs()
    {
        // Collects the VFX asset IDs flagged autoPreloadInGame from all motion events, plus the
        // hit and hurt effect IDs when they are nonzero. Duplicates are kept. Without a collect
        // the result is an empty array.
        List<int> _EffectIDs = new List<int>();
        if (scriptableObjectCollect == null)
        {
            return _EffectIDs.ToArray();
        }
        foreach (MotionEventCollection _MotionEvent in scriptableObjectCollect.eventDataCollection.motionEvents)
        {
            if (_MotionEvent.effectEventDatas != null)
            {
                foreach (EffectEventData _EffectEvent in _MotionEvent.effectEventDatas)
                {
                    if (_EffectEvent.autoPreloadInGame)
                    {
                        _EffectIDs.Add(_EffectEvent.vfxAssetID);
                    }
                }
            }
        }
        if (scriptableObjectCollect.modelMotionNameData != null)
        {
            if (scriptableObjectCollect.modelMotionNameData.hitEffectID != 0)
            {
                _EffectIDs.Add(scriptableObjectCollect.modelMotionNameData.hitEffectID);
            }
            if (scriptableObjectCollect.modelMotionNameData.hurtEffectID != 0)
            {
                _EffectIDs.Add(scriptableObjectCollect.modelMotionNameData.hurtEffectID);
            }
        }
        return _EffectIDs.ToArray();
    }

    #endregion

    #region //角色绑点

    /// <summary>
    /// 获取服务器需要的绑点
    /// </summary>
    /// <returns></returns>
    public virtual RolePartRegister GetPart(int iPartID)
    {
        RolePartRegister _part = mRolePartsController.GetPartRegister(iPartID);
        return _part;
    }

    public override RolePartRegister GetFirstPart(int iPartGroupID)
    {
        // Returns the group's first register, or null when the group is missing or empty.
        RolePartRegister[] _Parts = mRolePartsController.GetPartRegisters(iPartGroupID);
        if (_Parts != null && _Parts.Length > 0)
        {
            return _Parts[0];
        }
        return null;
    }

    #endregion

    #region //死亡
    /// <summary>
    /// 设置死亡动作
    /// </summary>
    /// <param name="iEnable"></param>
    public void SetRagdollEnable(bool iEnable)
    {
        if (mRagdollController != null)
        {
            // Does nothing when the role has no RagdollController child.
            mRagdollController.enableRagdoll = iEnable;
        }
    }

    public void Debut()
    {
        // Runs the debut hook, snaps to the actor's position, then shows the team marker.
        OnRoleDebut();
        mMoveCtrl.SetPosition(gameActor.Position);
        ShowRoleTeamTips(true);
    }

    public void ShowRoleTeamTips(bool iVisible)
    {
        if( mRoleTeamTips != null )
        {
            mRoleTeamTips.SetActive( iVisible );
        }
    }
    #endregion

    /// <summary>
    /// 表现层行为控制
    /// 他会调用该角色的所有层面的内容，包括特效，移动，动作。 角色受控于该method
    /// </summary>
    #region RoleAI
    public void StopAllAI()
    {
        // StopAllCoroutines also ends the stiff, recovery and disappearance coroutines started by
        // this component. An AI order stopped this way never reaches NotifyAIOrderOver.
        StopAllCoroutines();
        mMoveCtrl.Stop(true);
        mRotateController.Stop();
    }

    public virtual void ExeMoveAI(Vector3 targetPosition, float time, AIOrderType order_type) 
    {
        // The target is flattened to y = 0 before moving.
        targetPosition.y = 0;
        StartCoroutine(AIMove(targetPosition, time, order_type));
    }

    IEnumerator AIMove(Vector3 targetPosition, float time, AIOrderType order_type)
    {
        // Every AI order coroutine ends with NotifyAIOrderOver for its order type, whether or not
        // the action could start. A move ends when movement stops on its own or after `time`
        // seconds, whichever comes first.
        bool _HasPath = Move(targetPosition);

        if (!_HasPath)
        {
            yield return null;
        }
        else
        {
            float _Time = 0;
            while (isMoveing)
            {
                _Time += Time.deltaTime;
                if (_Time >= time)
                {
                    StopMove();
                    break;
                }
                yield return null;
            }
        }

        gameActor.NotifyAIOrderOver(order_type);
    }

    public virtual void ExeRollAI(Quaternion rotation, AIOrderType order_type) 
    {
        StartCoroutine(AIRoll(rotation, order_type));
    }

    IEnumerator AIRoll(Quaternion rotation, AIOrderType order_type)
    {
        // Rolling() passes no direction, so the roll's shifts follow the rotation set here.
        transform.rotation = rotation;//翻滚需要立即转向

        Rolling();

        while (isRolling)
        {
            yield return null;
        }

        gameActor.NotifyAIOrderOver(order_type);
    }

    public virtual void ExeAttackAI(AIOrderType order_type)
    {
        // Only PlayerController roles run attack orders. Other roles return without reporting the
        // order as over.
        PlayerController _Player = this as PlayerController;
        if (_Player == null)
        {
            return;
        }
        StartCoroutine(AIAttack(_Player, order_type));
    }

    IEnumerator AIAttack(PlayerController iPlayer, AIOrderType order_type)
    {
        bool _Return = Attack();
        if (!_Return)
        {
            yield return null;
        }
        else
        {
            // The order lasts while the role is attacking and at least one target is in range.
            while (isAttacking && mRoleTriggerController.targetCount != 0)      //角色AOE范围内对方数量为0或则角色在AOE范围内且结束攻击就结束AI
            {
                yield return null;
            }
        }

        gameActor.NotifyAIOrderOver(order_type);
    }

    public virtual void ExeSkillAI(ActorSkill skill, AIOrderType order_type) 
    {
        StartCoroutine(AISkill(skill, order_type));
    }

    IEnumerator AISkill(ActorSkill skill, AIOrderType order_type)
    {
        // Every AI skill is played as slot pos_skill1, so it enters the UseSkill state. This
        // overload skips canUseingSkill.
        if (!UseSkill(skill, e_type_skill_usePos.pos_skill1, Vector2.zero))               //AI 下 攻击技能最好都是技能1 方便重写
        {
            yield return null;
        }
        else
        {
            while (isUseingSkill) 
            {
                yield return null;
            }
        }
        gameActor.NotifyAIOrderOver(order_type);
    }

    public virtual void ExePlayAniAI(eAnimationState ani, int time, AIOrderType order_type) 
    {
        // time is in milliseconds, so 500 waits 0.5 s. A time of 0 or less becomes -1, which makes
        // AIPlayAni wait for the clip length instead.
        float _Time = -1;
        if (time > 0)
        {
            _Time = time / 1000f;
        }
        StartCoroutine(AIPlayAni(ani, _Time, order_type));
    }

    IEnumerator AIPlayAni(eAnimationState ani, float time, AIOrderType order_type)
    {
        mAnimationCtrl.Play(ani, 0.1f);
        // A clip without a motion name is asked for by an empty name.
        float _AnimationLenght = time;
        if (_AnimationLenght <= 0)
        {
            string _MotionName = GetStateMotionName(ani);
            _AnimationLenght = mAnimationEventSender.GetAnimationClipLenght(_MotionName);
        }
        float _Time = 0;
        while (_Time < _AnimationLenght)
        {
            _Time += Time.deltaTime;
            yield return null;
        }
        gameActor.NotifyAIOrderOver(order_type);
    }

    public virtual void ExeRotateAI(Quaternion rotation, AIOrderType order_type)
    {
        // Ignored while the rotate controller is enabled, and the order is then not reported as
        // over.
        if (mRotateController.enabled)
        {
            return;
        }

        StartCoroutine(AIRotate(rotation, order_type));
    }

    IEnumerator AIRotate(Quaternion rotation, AIOrderType order_type)
    {
        // The actor's rotate speed is converted by ServerAngle.TransformRotateSpeed. The order
        // ends once the rotate controller disables itself.
        float _Scale = ServerAngle.TransformRotateSpeed(transform.rotation, rotation, gameActor.GetRotateSpeed());
        Rotate(rotation, _Scale);
        while (mRotateController.enabled)
        {
            yield return null;
        }

        gameActor.NotifyAIOrderOver(order_type);
    }

    public virtual void ExeIdleAI(float time, AIOrderType order_type)
    {
        StartCoroutine(AIIdle(time, order_type));
    }

    IEnumerator AIIdle(float time, AIOrderType order_type)
    {
        // Plays idle and sets Standby, waits `time` seconds using Unity's WaitForSeconds, then
        // reports the order as done.
        mAnimationCtrl.Standby(0.2f);
        StandbyState();
        yield return new WaitForSeconds(time);
        gameActor.NotifyAIOrderOver(order_type);
    }
    #endregion
}
