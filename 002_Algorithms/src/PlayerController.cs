/*
 * Base controller for player roles that turns this client's combat events into network messages.
 * OnRoleStart tags the parts as Player on the hero layer, targets Enemy and BrokenEnemy, registers
 * the first normal-attack colliders and loads a gasp effect. Skill start, stiffness and each
 * animation event build data from mSkillData, the combo index, the actor and its position, then
 * send it through CClientSendMessage; attack animation events also create local hit checkers. The
 * gasp effect is shown when gasping starts and hidden when it ends, at death and on release.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家角色的控制類別
/// </summary>
public class PlayerController : RoleController
{
    /// <summary>
    /// Asset ID handed to AssetManager.LoadObject for the gasp effect.
    /// </summary>
    private const int GASP_EFFECT_ID = 4101490;
    private GameObject mGaspEffect;

    public PlayerController ()
    {
    }

    #region monster settings

    protected override void OnRoleStart ()
    {
        base.OnRoleStart( );

        mRolePartsController.SetPartTag( "Player" );
        mRolePartsController.SetPartLayer( UnityDefine.Layer_Hero );

        mRoleTriggerController.AddTargetTag( "Enemy" );
        mRoleTriggerController.AddTargetTag( "BrokenEnemy" );

        InitAttackCollider();

        LoadAsset();
    }

    private void LoadAsset ()
    {
        #region gasp
        // Parents the effect to the role at local height 1.4 and hides it. If the load fails,
        // mGaspEffect stays null, which is why each later use checks for null.
        AssetManager.ObjectCallback _CorrectCallback = delegate ( int iID, Object iAsset, object iCallbackData )
        {
            if ( iAsset == null )
                return;

            mGaspEffect = Instantiate( iAsset ) as GameObject;

            if ( mGaspEffect == null )
                return;

            mGaspEffect.transform.parent = transform;
            mGaspEffect.transform.localPosition = new Vector3( 0, 1.4f, 0 );
            mGaspEffect.SetActive( false );
        };

        Singleton<AssetManager>.Instance.LoadObject( GASP_EFFECT_ID, _CorrectCallback, null );
        #endregion
    }

    /// <summary>
    /// 初始化角色攻擊碰撞器
    /// </summary>
    private void InitAttackCollider ()
    {
        // Skipped when no actor is set yet. A null collider list is logged and leaves the role
        // without first-attack colliders.
        if ( gameActor != null )
        {
            var attackColliderList = gameActor.GetNormalAttackFirstCollider();

            if ( attackColliderList == null )
            {
                Debug.LogError( "無法取得角色的攻擊框，角色可能無法進行攻擊" );
            }
            else
            {
                mRoleTriggerController.AddAttackFirstColliders( attackColliderList );
            }
        }
    }
    #endregion

    #region network logic

    // 發送攻擊
    private void SendAttack ( int iComboIndex )
    {
        // The target comes from the trigger controller's current pair; a null target leaves
        // _TargetActor null.
        MonoGameActor _Target = mRoleTriggerController.GetTarget().Value;
        GameActor _TargetActor = ( _Target == null ) ? null : _Target.gameActor;

        AttackSendData _SendData = null;

        // Without skill data nothing is sent at all.
        if ( mSkillData == null )
        {
            UnityEngine.Debug.LogWarning( "收到一個攻擊，但是卻沒有設定SkillData，這是不合法的。" );
            return;
        }

        _SendData = AttackSendData.CreateAttackSendData
            (
            ComboEventType.attackEvent,
            mSkillData,
            iComboIndex,
            gameActor,
            Position );

        if ( _TargetActor != null )
        {
            // Only parts that have a part actor and are not destroyed are added to the target
            // list.
            List<RolePartRegister> _Parts = mRoleTriggerController.GetPartData( _Target );
            List<GameNpcPart> _GameNpcParts = new List<GameNpcPart>();

            if ( _Parts != null )
            {
                foreach ( var _Part in _Parts )
                {
                    var part = _Part.partGameActor;

                    if ( part == null )
                        continue;

                    // 如果部位是毀壞的部位則不列入攻擊目標
                    if ( part.IsDie() )
                        continue;

                    _GameNpcParts.Add( part );
                }

                if ( _SendData != null )
                {
                    _SendData.AddEventAttackData
                        (
                        _TargetActor,
                        _GameNpcParts
                        );
                }
            }
        }
        // Sent even with no target; in that case no target data was added.
        CClientSendMessage.SendBattleEvent( _SendData );
    }

    // 被打斷
    protected override void OnSkillDiscontinue ()
    {
        base.OnSkillDiscontinue();
    }

    protected override void OnUseSkill ( ActorSkill iSkill )
    {
        base.OnUseSkill( iSkill );

        int _animeStateID = iSkill.GetFirstAnimeState();
        // The clip length in seconds is converted to whole milliseconds; for example, 1.25 s
        // becomes 1250.
        int _animeTime = ( int )( GetStateClipLength( ( eAnimationState )_animeStateID ) * 1000f );

        CClientSendMessage.SendSkillStart
            (
                gameActor,
                skillData: mSkillData,
                point: this.serverPoint,
                angle: new ServerAngle( transform.rotation ).angle,
                animeTime: _animeTime
            );
    }

    protected override void OnRoleStiff ( Vector3 iDirection, Vector3 iStopPosition )
    {
        base.OnRoleStiff( iDirection, iStopPosition );
        // Sends the stop point and a facing built from the push direction.
        CClientSendMessage.SendStiffSync( gameActor, new ServerPoint( iStopPosition ), new ServerAngle( Quaternion.LookRotation( iDirection ) ) );
    }

    protected override void OnGameOver ( bool iPlayerWin, bool isTimeout )
    {
        base.OnGameOver( iPlayerWin, isTimeout );

        // A dead player plays no fail animation; victory is handled in OnEnemyDeathAnimaEnd.
        if ( isDeath )
            return;

        // 只有玩家失敗會播放
        if ( iPlayerWin == false )
        {
            mAnimationCtrl.Play( eAnimationState.Fail, 0.1f );
        }
    }

    protected override void OnAnimationEventAttack ( AnimationEventData obj, int iComboIndex )
    {
        base.OnAnimationEventAttack( obj, iComboIndex );

        ComboEventAttack comboEventAttack = obj.GetComboEvent() as ComboEventAttack;

        if ( comboEventAttack == null ) return;

        foreach ( var _AttackRange in comboEventAttack.attackRangeList )
        {
            // Unlike NPCController, hit checkers are created here with no host or local-mode
            // check.
            LocalAttackRangeChecker.CreateAttackChecker
                (
                    iSelfLayer: gameObject.layer,
                    iAttackRole: this,
                    iModelCollider: _AttackRange,
                    iAttacker: gameActor,
                    iUseSkill: mSkillData,
                    iComboIndex: iComboIndex,
                    iComboEvent: obj.GetComboEvent(),
                    iAttackTags: mRoleTriggerController.targetTagss
                );
        }
    }

    protected override void OnAnimationEventShift ( ComboEventType eventType, Vector3 targetPosition, int iComboIndex )
    {
        // Each event handler below follows the same steps: build the data, log and skip sending if
        // it is null, add any event-specific data, then send.
        AttackSendData _SendData = AttackSendData.CreateAttackSendData
        (
            eventType,
            mSkillData,
            iComboIndex,
            gameActor,
            Position
        );

        if ( _SendData == null )
        {
            Debug.LogError( "位移事件数据构建失败" );
            return;
        }

        _SendData.AddEventShiftData( targetPosition );
        CClientSendMessage.SendBattleEvent( _SendData );
    }

    protected override void OnAnimationEventDisappearEnd ( int iComboIndex )
    {
        AttackSendData _SendData = AttackSendData.CreateAttackSendData
        (
            ComboEventType.disappearEvent,
            mSkillData,
            iComboIndex,
            gameActor,
            Position
        );

        if ( _SendData == null )
        {
            Debug.LogError( "消失事件数据构建失败" );
            return;
        }
        CClientSendMessage.SendBattleEvent( _SendData );
    }

    protected override void OnAnimationEventAngle ( int endAngle, int iComboIndex )
    {
        AttackSendData _SendData = AttackSendData.CreateAttackSendData
            (
                ComboEventType.turnDirEvent,
                mSkillData,
                iComboIndex,
                gameActor,
                Position
            );

        if ( _SendData == null )
        {
            Debug.LogError( "角度事件数据构建失败" );
            return;
        }

        _SendData.AddEventAngleData( endAngle );
        CClientSendMessage.SendBattleEvent( _SendData );
    }

    protected override void OnAnimationEventState ( int iComboIndex )
    {
        AttackSendData _SendData = AttackSendData.CreateAttackSendData
        (
            ComboEventType.statusEvent,
            mSkillData,
            iComboIndex,
            gameActor,
            Position
        );

        if ( _SendData == null )
        {
            Debug.LogError( "状态事件数据构建失败" );
            return;
        }

        CClientSendMessage.SendBattleEvent( _SendData );
    }

    protected override void OnAnimationEventEmitter ( int iComboIndex, int emitterID, int tableID, bool isClientCreate )
    {
        AttackSendData _SendData = AttackSendData.CreateAttackSendData
            (
                ComboEventType.emitterEvent,
                mSkillData,
                iComboIndex,
                gameActor,
                Position
            );

        if ( _SendData == null )
        {
            Debug.LogError( "发射器事件数据构建失败" );
            return;
        }

        _SendData.AddEventEmitterData( emitterID );
        CClientSendMessage.SendBattleEvent( _SendData );
    }
    #endregion

    protected override void OnEnemyDeathAnimaEnd ()
    {
        base.OnEnemyDeathAnimaEnd();

        // Victory plays only if this player is alive and the battle is over.
        if ( !isDeath && GameWorld.GlobalBattleManager != null && GameWorld.GlobalBattleManager.isBattleEnd )
        {
            mAnimationCtrl.Play( eAnimationState.Victory, 0.1f );
        }
    }

    protected override void OnRoleStartGasp ()
    {
        base.OnRoleStartGasp();
        mAnimationCtrl.Gasp();

        if ( mGaspEffect != null )
            mGaspEffect.SetActive( true );
    }

    protected override void OnRoleDeath ()
    {
        base.OnRoleDeath();

        if ( mGaspEffect != null )
            mGaspEffect.SetActive( false );
    }

    protected override void OnRoleEndGap ()
    {
        base.OnRoleEndGap();

        // Returns to standby with a 0.2 s blend before the effect is hidden.
        mAnimationCtrl.Standby( 0.2f );

        if ( mGaspEffect != null )
            mGaspEffect.SetActive( false );
    }

    protected override GameObject OnReleaseGameObject ()
    {
        // The effect is hidden before the base method hands the object back.
        if ( mGaspEffect != null )
            mGaspEffect.SetActive( false );

        return base.OnReleaseGameObject();
    }
}
