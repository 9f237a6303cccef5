/*
 * Sends godhood and training requests for the guild's captain hero, one per frame, chosen by keys
 * A to E.
 */
using UnityEngine;

public class TestHero : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        // Because this is an else-if chain, only the first key in A-to-E order is handled in a
        // frame; pressing A and C together sends only the godhood-up request.
        if (Input.GetKeyDown(KeyCode.A))
        {
            CClientSendMessage.SendHeroGodhoodUp(GameWorld.MyGuild.CaptainHero, 100);
        }
        else if (Input.GetKeyDown(KeyCode.B))
        {
            CClientSendMessage.SendHeroGodhoodReset(GameWorld.MyGuild.CaptainHero);
        }
        else if (Input.GetKeyDown(KeyCode.C))
        {
            CClientSendMessage.SendHeroTrainingStart(GameWorld.MyGuild.CaptainHero);
        }
        else if (Input.GetKeyDown(KeyCode.D))
        {
            CClientSendMessage.SendHeroTrainingSave(GameWorld.MyGuild.CaptainHero);
        }
        else if (Input.GetKeyDown(KeyCode.E))
        {
            CClientSendMessage.SendHeroTrainingReset(GameWorld.MyGuild.CaptainHero);
        }
    }
}
