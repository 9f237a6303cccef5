/*
 * Defines an AI state condition for player actors that targets the hero leader once the leader is
 * alive and farther away than the configured distance; non-player actors never trigger it.
 */
using UnityEngine;

public class DataAIStateRangeLeader : DataAIState
{
    public float distance;

    public DataAIStateRangeLeader() { }

    public override bool Load(XMLNode node)
    {
        // Distance comes from XML in hundredths, so 500 gives 5.0f.
        this.distance = int.Parse(Utility.Attribute(node, "distance")) / 100.0f;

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
        tmp.AppendLine(">");
        return tmp.ToString();
    }

    //检查当前条件是否成立
    public override bool CheckTrigger(GameActor actor, out CreateAIStateData data)
    {
        data = new CreateAIStateData();

        if (actor.RoleType != ACTOR_TYPE.TYPE_PLAYER)
        {
            return false;
        }

        GameHero actor_leader = GameWorld.GlobalBattle.HeroLeader;
        
        if (actor_leader == null || actor_leader.CurHP <= 0)
        {
            return false;
        }

        float dis = GameWorld.GlobalBattleManager.GetDistanceByTwoActor(actor, actor_leader);
        // A negative distance is treated as not measurable and does not trigger.
        if (dis < 0)
        {
            return false;
        }

        // The test is whether the leader is farther than distance: with distance 5.0, a leader 6.2
        // away triggers and one 4.0 away does not.
        if (this.distance < dis)
        {
            data.target = actor_leader;
            return true;
        }

        return false;
    }
}
