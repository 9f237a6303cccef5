/*
 * Runs a skill order in two commands: rotate to face the state's target, then cast a skill. As in
 * the attack order, Logic waits while isExeAI is set, and NotifyOver advances Turn to Skill to
 * Over when the controller reports back.
 */
using UnityEngine;

public class ExeAIOrderSkill : ExeAIOrder
{
    private SkillAIStep skill_ai_step;

	public ExeAIOrderSkill() { }

	public override bool Init(DataAIOrder _ai_order, ExeAIState _exe_ai_state)
	{
		base.Init(_ai_order, _exe_ai_state);

        this.skill_ai_step = SkillAIStep.Turn;

        return true;
	}

	public override void Logic(int deltaTime)
	{
        base.Logic(deltaTime);

        if (IsOver())
		{
			return;
		}

        if (this.isExeAI)
        {
            return;
        }

        switch (this.skill_ai_step)
        {
            case SkillAIStep.Turn:
                this.Turn();
                break;
            case SkillAIStep.Skill:
                this.Skill();
                break;
            case SkillAIStep.Over:
                base.NotifyOver();
                break;
        }
	}

    public override void NotifyOver()
    {
        this.isExeAI = false;
        switch (this.skill_ai_step)
        {
            case SkillAIStep.Turn:
                this.skill_ai_step = SkillAIStep.Skill;
                break;
            case SkillAIStep.Skill:
                this.skill_ai_step = SkillAIStep.Over;
                break;
        }
    }

    private void Turn()
    {
        Vector3 des = exe_ai_state.TargetController.Position - exe_ai_state.SelfController.Position;
        des.y = 0;

        Quaternion rotate = Quaternion.LookRotation(des);

        MarkExeOrder();

        exe_ai_state.SelfController.ExeRotateAI(rotate, AIOrderType.Skill);
    }

    private void Skill()
    {
        ActorSkill skill = null;

        // Player heroes cast one of their own skills, chosen at random among pos_skill1 through
        // pos_skill3; Random.Range with integers excludes its upper bound, hence the +1.
        if (exe_ai_state.SelfController.gameActor.RoleType == ACTOR_TYPE.TYPE_PLAYER)
        {
            GameHero hero = exe_ai_state.SelfController.gameActor as GameHero;
            e_type_skill_usePos pos = (e_type_skill_usePos)UnityEngine.Random.Range((int)(e_type_skill_usePos.pos_skill1), (int)(e_type_skill_usePos.pos_skill3) + 1);
            skill = hero.GetSkillByPos(pos);
        }
        else if (exe_ai_state.SelfController.gameActor.RoleType == ACTOR_TYPE.TYPE_NPC)
        {
            // NPCs instead cast the skill whose ID is stored in the order data.
            skill = ActorSkill.CreateActorSkill((data_ai_order as DataAIOrderSkill).skillID, 1);
        }

        // Any other role type, or an empty skill slot, leaves skill null. The order then moves to
        // Over without issuing a command, and the next tick ends it.
        if (skill == null)
        {
            skill_ai_step = SkillAIStep.Over;
            Debug.LogError("");
            return;
        }
        
        MarkExeOrder();

        exe_ai_state.SelfController.ExeSkillAI(skill, AIOrderType.Skill);
    }
}
