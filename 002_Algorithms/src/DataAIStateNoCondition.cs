/*
 * Defines an AI state condition that holds whenever a target of the configured kind can be found.
 * Load reads targetType from XML, and CheckTrigger asks the battle for that target and returns its
 * actor through CreateAIStateData.
 */
using UnityEngine;

public class DataAIStateNoCondition : DataAIState
{
    public AITargetType targetType;

    public DataAIStateNoCondition() { }

    public override bool Load(XMLNode node)
    {
        this.targetType = (AITargetType)(int.Parse(Utility.Attribute(node, "targetType")));
        base.Load(node);

        return true;
    }

    public override string ToString()
    {
        System.Text.StringBuilder tmp = new System.Text.StringBuilder();
        tmp.Append("<State");
        tmp.Append(" type=" + type);
        tmp.Append(" priority=" + priority);
        tmp.AppendLine(">");
        return tmp.ToString();
    }

    //这里是始终能触发的
    public override bool CheckTrigger(GameActor actor, out CreateAIStateData data)
    {
        data = new CreateAIStateData();

        // No candidate list is passed here, unlike the range-based state, which narrows the choice
        // first.
        RoleController target = GameWorld.GlobalBattle.GetAITarget(actor, this.targetType, null);
        if (target == null)
        {
            return false;
        }

        GameActor des = target.gameActor;
        if (des == null)
        {
            Debug.LogError("target = null");
            return false;
        }
        data.target = des;

        return true;
    }

}
