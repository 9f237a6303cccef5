/*
 * Defines an AI state condition that fires when at least one actor lies within a configured
 * distance of the AI actor, and makes the chosen actor the target of the created state.
 */
using UnityEngine;
using System.Collections.Generic;

public class DataAIStateRangeEnemy : DataAIState
{
    public float distance;
    public AITargetType targetType;

    public DataAIStateRangeEnemy() { }

    public override bool Load(XMLNode node)
    {
        // The XML stores distance as an integer in hundredths, so "350" becomes 3.5f.
        this.distance = int.Parse(Utility.Attribute(node, "distance")) / 100.0f;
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
        tmp.Append(" distance=" + this.distance);
        tmp.AppendLine( ">" );
        return tmp.ToString();
    }

    //检查当前条件是否成立
    public override bool CheckTrigger(GameActor actor, out CreateAIStateData data)
    {
        data = new CreateAIStateData();

        // A null or empty list means nobody is in range, so the state does not trigger.
        List<GameActor> actor_list = GameWorld.GlobalBattle.GetTargetListByRange(actor, this.distance);
        if (actor_list == null || actor_list.Count <= 0)
        {
            return false;
        }


        GameActor actor_target = null;

        // With exactly one candidate it is used directly and targetType is ignored; only with two
        // or more does GetAITarget pick among the in-range list by targetType.
        if (actor_list.Count == 1)
        {
            actor_target = actor_list[0];
        }
        else
        {
            RoleController target = GameWorld.GlobalBattle.GetAITarget(actor, this.targetType, actor_list);
            if (target == null)
            {
                Debug.LogError("");
                return false;
            }
            actor_target = target.gameActor;
        }
        
        data.target = actor_target;

        return true;
    }
}
