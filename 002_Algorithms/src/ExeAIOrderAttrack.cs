/*
 * Runs an attack order in two commands: first rotate the actor to face the state's target, then
 * attack. Logic issues the command for the current step and then waits while isExeAI is set.
 * NotifyOver, called when the controller finishes, clears the flag and advances Turn to Attack to
 * Over, and the next tick ends the order.
 */
using UnityEngine;

public class ExeAIOrderAttrack : ExeAIOrder
{
    private AttackAIStep attack_ai_step;

	public ExeAIOrderAttrack() { }

	public override bool Init(DataAIOrder _ai_order, ExeAIState _exe_ai_state)
	{
		base.Init(_ai_order, _exe_ai_state);

        this.attack_ai_step = AttackAIStep.Turn;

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

        switch (this.attack_ai_step)
        {
            case AttackAIStep.Turn:
                Turn();
                break;
            case AttackAIStep.Attack:
                Attack();
                break;
            case AttackAIStep.Over:
                base.NotifyOver();
                break;
        }
	}

    public override void NotifyOver()
    {
        this.isExeAI = false;
        switch (this.attack_ai_step)
        {
            case AttackAIStep.Turn:
                this.attack_ai_step = AttackAIStep.Attack;
                break;
            case AttackAIStep.Attack:
                this.attack_ai_step = AttackAIStep.Over;
                break;
        }
    }

    private void Turn()
    {
        MarkExeOrder();

        // y is zeroed so the rotation only turns around the vertical axis and the actor does not
        // tilt toward a target at a different height.
        Vector3 des = exe_ai_state.TargetController.Position - exe_ai_state.SelfController.Position;
        des.y = 0;

        Quaternion rotate = Quaternion.LookRotation(des);

        exe_ai_state.SelfController.ExeRotateAI(rotate, AIOrderType.Attack);
    }

    private void Attack()
    {
        MarkExeOrder();

        exe_ai_state.SelfController.ExeAttackAI(AIOrderType.Attack);
    }
}
