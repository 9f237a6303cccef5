/*
 * Sends guild building build, upgrade and remove requests on keys A, B and C, using positions and
 * a skill id held in public fields that can be set in the Inspector.
 */
using UnityEngine;

public class TestGuildSkill : MonoBehaviour
{
    public int buildPos = 1;
    public int buildSkillId = 300;
    public int upgradePos = 1;
    public int removePos = 1;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            // Builds the skill buildSkillId at slot buildPos; both values are read at the moment
            // the key is pressed.
            CClientSendMessage.SendGuildBuildingBuild(buildPos, buildSkillId);
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            GuildSkill sk = GameWorld.MyGuild.GetSkillByPos(upgradePos);
            if (sk != null)
            {

            }
            // The upgrade request is sent whether or not GetSkillByPos finds a skill at
            // upgradePos.
            CClientSendMessage.SendGuildBuildingUpgrade(upgradePos);
        }
        if (Input.GetKeyDown(KeyCode.C))
        {
            GuildSkill sk = GameWorld.MyGuild.GetSkillByPos(removePos);
            if (sk != null)
            {

            }
            // The remove request is likewise sent whether or not a skill is found at removePos.
            CClientSendMessage.SendGuildBuildingRemove(removePos);
        }
    }
}
