/*
 * Sends skill requests for the first non-null hero of the player's guild on key presses. A sends a
 * learn request with the argument 100, B sends a reset, and C sends an operate request for slot
 * pos_skill1 with 100.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestSkill : MonoBehaviour
{
    // Use this for initialization
    void Start() 
    {

    }

    // Update is called once per frame
	void Update () 
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            GameHero hero = null;
            List<GameHero> heroList = GameWorld.MyGuild.GetAllHeroList();
            // Stops at the first non-null hero. If the list is empty, hero stays null; if every
            // entry is null, hero ends as the last, null, entry. The request is sent in both
            // cases.
            for (int i = 0; i < heroList.Count; ++i)
            {
                hero = heroList[i];
                if (hero != null)
                {
                    break;
                }
            }
            CClientSendMessage.SendSkillLearn(hero, 100);
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            GameHero hero = null;
            List<GameHero> heroList = GameWorld.MyGuild.GetAllHeroList();
            for (int i = 0; i < heroList.Count; ++i)
            {
                hero = heroList[i];
                if (hero != null)
                {
                    break;
                }
            }
            CClientSendMessage.SendSkillReset(hero);
        }
        if (Input.GetKeyDown(KeyCode.C))
        {
            GameHero hero = null;
            List<GameHero> heroList = GameWorld.MyGuild.GetAllHeroList();
            for (int i = 0; i < heroList.Count; ++i)
            {
                hero = heroList[i];
                if (hero != null)
                {
                    break;
                }
            }
            // Uses the same hero lookup as the A and B branches.
            CClientSendMessage.SendSkillOperate(hero, e_type_skill_usePos.pos_skill1, 100);
        }
    }
}
