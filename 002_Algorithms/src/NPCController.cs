/*
 * Runs roles driven by the network or by AI rather than by local input. Server move, turn,
 * animation and skill results each stop the current action, place the role at the server position
 * and then move, rotate, play an animation or cast. OnRoleStart tags the role's parts by side:
 * players on my team become members that target enemies, and everything else becomes an enemy that
 * targets Player and Member. When the battle ends it also plays victory, shows results, reports
 * its own death and, locally, pauses monster AI after a part breaks.
 */
using System.Collections.Generic;
using UnityEngine;



/// <summary>
/// 地圖角色NPC 網路同步控制器
/// </summary>
public class NPCController : RoleController
{
    public NPCController ()
    {

    }

    protected override void RegisterEvent ( bool isUnregister )
    {
        base.RegisterEvent( isUnregister );
    }

    protected override void OnRoleStart ()
    {
        base.OnRoleStart( );

        // Teammates are tagged Member on the hero layer and target enemies; every other role,
        // including players of other teams, is tagged Enemy.
        if ( gameActor.RoleType == ACTOR_TYPE.TYPE_PLAYER && GameWorld.GlobalBattle.IsMyTeam( gameActor ) )
        {
            mRolePartsController.SetPartTag( "Member" );
            mRolePartsController.SetPartLayer( UnityDefine.Layer_Hero );

            mRoleTriggerController.AddTargetTag( "Enemy" );
            mRoleTriggerController.AddTargetTag( "BrokenEnemy" );
        }
        else
        {
            mRolePartsController.SetPartTag( "Enemy" );
            mRolePartsController.SetPartLayer( UnityDefine.Layer_Enemy );

            mRoleTriggerController.AddTargetTag( "Player" );
            mRoleTriggerController.AddTargetTag( "Member" );
        }
    }

    #region game win/lose logic

    protected override void OnPlayerDeathAnimaEnd ()
    {
        base.OnPlayerDeathAnimaEnd();

        if ( GameWorld.GlobalBattleManager != null && GameWorld.GlobalBattleManager.isBattleEnd )
        {
            // A RequestPlayerTransform is added to the child named Player_Target here and removed
            // again in OnVictoryEnd.
            Transform _Transform = transform.FindChild( "Player_Target" );

            if ( _Transform != null )
            {
                _Transform.gameObject.AddComponent<RequestPlayerTransform>();
            }

            if ( useMapVictoryPosition )
            {
                GameObject _Position = GameObject.Find( "GameOver" );

                if ( _Position != null )
                {
                    mMoveCtrl.SetPosition( _Position.transform.position );
                    // The move controller is disabled so nothing moves the role away from the
                    // GameOver position during the victory pose.
                    mMoveCtrl.enabled = false;
                }
            }

            mAnimationCtrl.Play( eAnimationState.Victory, 0.1f );
        }
    }

    protected override void OnVictoryEnd ()
    {
        base.OnVictoryEnd();
        GameWorld.GlobalBattleManager.ShowBattleResultUI();

        Transform _Transform = transform.FindChild( "Player_Target" );

        if ( _Transform != null )
        {
            RequestPlayerTransform _RequestPlayerTransform = _Transform.gameObject.GetComponent<RequestPlayerTransform>();

            if ( _RequestPlayerTransform != null )
            {
                Destroy( _RequestPlayerTransform );
            }
        }
    }

    protected override void OnDeathEnd ()
    {
        base.OnDeathEnd();

        GameWorld.GlobalBattleManager.NotifyEnemyDeathAnimeEnd();
    }
    #endregion

    #region network logic

    protected override void OnAttackSingResult ( SingHandleData resultData )
    {
        base.OnAttackSingResult( resultData );

        // The current action is stopped before the position and rotation are overwritten, so it
        // cannot carry on from the old state.
        StopAction();

        // 設定角色位置與方向
        mMoveCtrl.SetPosition( resultData.position.UnityPosition );
        transform.rotation = new ServerAngle( resultData.angle ).rotation;
        // 使用技能
        UseSkill( resultData.UseSkill, e_type_skill_usePos.pos_skill1, Vector2.zero, iLockAction: true );
    }

    protected override void OnServerRoleMove ( List<ServerPoint> movePosList )
    {
        base.OnServerRoleMove( movePosList );

        StopAction();

        mMoveCtrl.Move( movePosList );
        mAnimationCtrl.Move();
    }

    protected override void OnActorTurnDirection ( int newAngle, ServerPoint position, int speed )
    {
        base.OnActorTurnDirection( newAngle, position, speed );

        StopAction();

        mMoveCtrl.SetPosition( position.UnityPosition );
        Quaternion _Direction = new ServerAngle( newAngle ).rotation;

        // The turn speed is derived from the server's speed value and the angle between the
        // current and target rotation.
        float _Speed = ServerAngle.TransformRotateSpeed( transform.rotation, _Direction, speed );
        this.Rotate( _Direction, _Speed );
    }

    protected override void OnAnimationEventAttack ( AnimationEventData obj, int iComboIndex )
    {
        base.OnAnimationEventAttack( obj, iComboIndex );

        // 联网时由主机(publicDataSender)判定怪物的攻击
        if ( !SettingManager.Local && !GameWorld.GlobalBattle.IsHost() )
            return;

        // Nothing is checked unless the combo event is an attack event.
        var comboEventAttack = obj.GetComboEvent() as ComboEventAttack;

        if ( comboEventAttack == null ) return;

        foreach ( ModelCollider _AttackRange in comboEventAttack.attackRangeList )
        {
            // One local hit checker per attack range, using this role's layer and the trigger
            // controller's target tags.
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

    protected override void OnAnimationPlayResult ( int animeStateID, int animeTime, ServerPoint point, ServerAngle angle )
    {
        base.OnAnimationPlayResult( animeStateID, animeTime, point, angle );

        StopAction();

        mMoveCtrl.SetPosition( point.UnityPosition );
        transform.rotation = angle.rotation;

        mAnimationCtrl.Play( animeStateID, 0.1f );
    }

    #endregion

    #region local logic

    /// <summary>
    /// Left empty: this role reads no local input each frame.
    /// </summary>
    protected override void OnRoleUpdate ()
    {

    }

    #endregion

    // 怪物跌倒後，觸發停止怪物Ai
    protected override void OnMonsterPartDestroy ( float iAnimationTime )
    {
        if ( SettingManager.Local == true )
        {
            // Only in local mode. The AI is paused for the animation length plus 100 ms; for
            // example, 1.5 s gives 1600 ms.
            this.gameActor.ForceMonsterStopAI( milliseconds: ( int )( iAnimationTime * 1000 ) + 100 );	// 強制怪物停止
        }
    }
}
