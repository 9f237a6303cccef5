/*
 * Turns one attack into a short-lived trigger volume and reports what it touched.
 * CreateAttackChecker builds an "Emitter" object shaped from the model collider and placed
 * relative to the attacking role. Start waits for a physics step, then destroys the object.
 * OnDestroy reads the targets gathered by RoleTriggerController and sends them as an NPC or player
 * attack. The public fields are filled by CreateAttackChecker and read only in that OnDestroy
 * path.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(RoleTriggerController))]
public class LocalAttackRangeChecker : MonoBehaviour
{
    public static void CreateAttackChecker(int iSelfLayer, RoleController iAttackRole, ModelCollider iModelCollider, GameActor iAttacker, 
        ActorSkill iUseSkill, int iComboIndex, ComboEventBase iComboEvent, List<string> iAttackTags)
    {
        GameObject rangeObject = new GameObject(typeof(LocalAttackRangeChecker).Name);

        // 場景BlockObject只會和NPC碰撞
        rangeObject.layer = iSelfLayer;
        // MapObjectControl breaks non-server map objects when an "Emitter" collider enters them.
        rangeObject.tag = "Emitter";

        // RequireComponent adds a Rigidbody and a RoleTriggerController along with this component,
        // so the GetComponent call below finds one.
        LocalAttackRangeChecker rangeChecker = rangeObject.AddComponent<LocalAttackRangeChecker>();
        rangeChecker.modelCollider = iModelCollider;
        rangeChecker.attacker = iAttacker;
        rangeChecker.useSkill = iUseSkill;
        rangeChecker.comboIndex = iComboIndex;
        rangeChecker.comboEvent = iComboEvent;
        rangeChecker.attackRole = iAttackRole;

        RoleTriggerController roleTrigger = rangeObject.GetComponent<RoleTriggerController>();
        if (roleTrigger != null && iAttackTags != null) {
            foreach (String tagName in iAttackTags) {
                roleTrigger.AddTargetTag(tagName);
            }
        }

        Vector3 offset = Vector3.zero;

        if (iModelCollider.colliderType == eModelColliderType.Box) {
            BoxModelCollider collider = iModelCollider as BoxModelCollider;

            BoxCollider boxCollider = rangeObject.AddComponent<BoxCollider>();
            boxCollider.isTrigger = true;

            offset = new Vector3(collider.x, 0, collider.y);
            // The collider's x and y become world x and z offsets. The 100-unit height covers
            // targets well above or below the attacker.
            boxCollider.size = new Vector3(collider.w, 100, collider.h);
        } else if (iModelCollider.colliderType == eModelColliderType.Sector) {
            SectorModelCollider collider = iModelCollider as SectorModelCollider;

            SphereCollider sphereCollider = rangeObject.AddComponent<SphereCollider>();
            sphereCollider.isTrigger = true;

            offset = new Vector3(collider.x, 0, collider.y);
            // A sector is covered by a full sphere; for NPC attacks, SendEnemyAttack later drops
            // targets outside its angle.
            sphereCollider.radius = collider.radius;
        }
        // 攻击范围每帧检查进入的部位(物理触发)
        rangeObject.AddComponent<AttackCollider>().SetColliderData(iModelCollider);

        Vector3 position = iAttackRole.transform.position;

        // Only the attacker's yaw rotates the offset. For example, offset (0,0,2) with yaw 90 puts
        // the volume 2 units along world +x from the attacker.
        Vector3 calOffset = Quaternion.AngleAxis(iAttackRole.transform.rotation.eulerAngles.y, Vector3.up) * offset;

        rangeObject.transform.position = position + calOffset;

        rangeObject.transform.rotation = iAttackRole.transform.rotation;
    }

    IEnumerator Start()
    {
        // 等到下一次物理運算時才會精確
        yield return new WaitForFixedUpdate();

        // Destroying the object runs OnDestroy, which is where the attack is reported.
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // The role's type picks the reporting path; a null or other role only logs an error.
        if (attackRole is NPCController) {
            SendEnemyAttack();
        } else if (attackRole is PlayerController) {
            SendAttack();
        } else {
            Debug.LogError("無法辨識的傷害");
        }
    }
    private void SendEnemyAttack()
    {
        RoleTriggerController triggerController = this.GetComponent<RoleTriggerController>();

        KeyValuePair<RolePartRegister, MonoGameActor>[] targetTuple = triggerController.GetAllTarget();

        List<GameActor> checkTargets = new List<GameActor>();
        foreach (KeyValuePair<RolePartRegister, MonoGameActor> iPair in targetTuple) {
            if (iPair.Key == null) continue;

            if (modelCollider.colliderType == eModelColliderType.Sector) {
                SectorModelCollider collider = modelCollider as SectorModelCollider;

                // The sector's centre is forward turned by startAngle plus half the span. With
                // startAngle -45 and angle 90 the centre is straight ahead, and a target 50
                // degrees off is skipped because 50 exceeds 45.
                Vector3 subDirection = Quaternion.AngleAxis(collider.startAngle + collider.angle * 0.5f, Vector3.up) * this.transform.forward;

                Vector3 targetDirection = (iPair.Value.transform.position - this.transform.position).normalized;

                float angle = Vector3.Angle(subDirection, targetDirection);

                if (angle > collider.angle * 0.5f) { continue; }
            }

            checkTargets.Add(iPair.Value.gameActor);
        }

        // Offline, the attack is applied directly through ServerBattleManager; online, each target
        // is sent with a null part list.
        if (SettingManager.Local) {
            Singleton<ServerBattleManager>.Instance.DoMonsterAttack(attacker, checkTargets, useSkill, comboIndex, comboEvent);
            return;
        }
        // 联网时发给伺服器
        AttackSendData attackData = AttackSendData.CreateAttackSendData(ComboEventType.attackEvent, useSkill, comboIndex, attacker, attackRole.transform.position);
        foreach (GameActor target in checkTargets) {
            attackData.AddEventAttackData(target, null);
        }
        CClientSendMessage.SendBattleEvent(attackData);
    }
    private void SendAttack()
    {
        RoleTriggerController triggerController = this.GetComponent<RoleTriggerController>();

        // Player attacks report only the single target returned by GetTarget.
        MonoGameActor target = triggerController.GetTarget().Value;

        GameActor checkTarget = target == null ? null : target.gameActor;

        AttackSendData attackData = null;
        if (useSkill == null) {
            UnityEngine.Debug.LogWarning("收到一個攻擊，但是卻沒有設定SkillData，這是不合法的。");
            return;
        } else if (attackRole == null) {
            UnityEngine.Debug.LogWarning("攻擊者已經消失，取消這次傷害");
            return;
        } else {
            attackData = AttackSendData.CreateAttackSendData(ComboEventType.attackEvent, useSkill, comboIndex, attacker, attackRole.transform.position);

            if (checkTarget != null) {
                // Only parts that exist and are not dead are attached; if GetPartData returns
                // null, the target is not added at all.
                List<RolePartRegister> registerPart = triggerController.GetPartData(target);

                List<GameNpcPart> targetParts = new List<GameNpcPart>();
                if (registerPart != null) {
                    foreach (RolePartRegister iRolePart in registerPart) {
                        GameNpcPart enemyPart = iRolePart.partGameActor;

                        if (enemyPart == null) continue;

                        if (enemyPart.IsDie()) continue;

                        targetParts.Add(enemyPart);
                    }

                    if (attackData != null) {
                        attackData.AddEventAttackData(checkTarget, targetParts);
                    }
                }
            }
        }

        // The event is sent even when no target was added.
        CClientSendMessage.SendBattleEvent(attackData);
    }

    #region Variables

    public ModelCollider modelCollider;

    public GameActor attacker;
    public ActorSkill useSkill;

    public int comboIndex;
    public ComboEventBase comboEvent;

    public RoleController attackRole;

    #endregion

    private List<GameActor> targetList = new List<GameActor>(); 
}
