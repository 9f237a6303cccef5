/*
 * Exercises friend requests with keys A to G and keeps the latest replies so that later keys can
 * act on them. Start subscribes four handlers to the MsgHandler singleton, and OnDestroy removes
 * the same four, so the singleton stops calling into a destroyed component. Search results and the
 * friend list are stored by their handlers, and keys B, D, E and F act on the first entry only
 * once a non-empty list has arrived. A push notification stores its message id for key G's
 * response and shows its content in a message box.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestFriend : MonoBehaviour
{
    List<GameGuild> searchFriendResultList;
    List<GameGuild> myFriendList;
    PushMessage pushMessage;
    /// <summary>
    /// Id of the latest push notification; it stays at the int default of 0 until one arrives.
    /// </summary>
    int messageId;

    // Use this for initialization
    void Start()
    {
        Singleton<MsgHandler>.Instance.SearchFriendListResult += SearchFriendResult;
        Singleton<MsgHandler>.Instance.GetFriendListResult += FindMyFriendResult;
        Singleton<MsgHandler>.Instance.PushMessageNotify += PushMessgeNotify;
        Singleton<MsgHandler>.Instance.PushMessageResult += PushMessageResult;
    }

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.SearchFriendListResult -= SearchFriendResult;
        Singleton<MsgHandler>.Instance.GetFriendListResult -= FindMyFriendResult;
        Singleton<MsgHandler>.Instance.PushMessageNotify -= PushMessgeNotify;
        Singleton<MsgHandler>.Instance.PushMessageResult -= PushMessageResult;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            CClientSendMessage.SendSearchFriendList("50001010");
        }
        // GetKeyDown is true only in the frame the key goes down, so each press sends at most one
        // request; the null and count checks make the key do nothing before a non-empty search
        // result exists.
        if (Input.GetKeyDown(KeyCode.B) && searchFriendResultList != null && searchFriendResultList.Count > 0)
        {
            CClientSendMessage.SendAddFriend(searchFriendResultList[0].GlobalID);
        }
        if (Input.GetKeyDown(KeyCode.C))
        {
            CClientSendMessage.SendGetFriendList();
        }
        // Keys D, E and F always act on the first friend in the last list received.
        if (Input.GetKeyDown(KeyCode.D) && myFriendList != null && myFriendList.Count > 0)
        {
            CClientSendMessage.SendShieldFriend(myFriendList[0].GlobalID);
        }
        if (Input.GetKeyDown(KeyCode.E) && myFriendList != null && myFriendList.Count > 0)
        {
            CClientSendMessage.SendOffShieldFriend(myFriendList[0].GlobalID);
        }
        if (Input.GetKeyDown(KeyCode.F) && myFriendList != null && myFriendList.Count > 0)
        {
            CClientSendMessage.SendDeleteFriend(myFriendList[0].GlobalID);
        }
        if (Input.GetKeyDown(KeyCode.G))
        {
            // Responds to the most recent notification with 0 as the second argument; before any
            // notification arrives, messageId is still 0.
            CClientSendMessage.SendPushMessageResponse(messageId, 0);
        }
    }

    void SearchFriendResult(List<GameGuild> friendGuildList)
    {
        searchFriendResultList = friendGuildList;
    }
    void FindMyFriendResult(List<GameGuild> friendGuildList)
    {
        myFriendList = friendGuildList;
    }

    void PushMessgeNotify(PushMessage pushMessage)
    {
        // Each new notification replaces the stored one, so key G answers only the latest.
        this.pushMessage = pushMessage;
        messageId = pushMessage.MessageId;
        MessageBox box = new MessageBox();
        // The first two entries of OptionList become the box's options, so a notification needs at
        // least two options.
        box.Show(pushMessage.Content, GameWorld.uiRoot, null, null, pushMessage.OptionList[0], pushMessage.OptionList[1]);
    }

    void PushMessageResult()
    {
        MessageBox box = new MessageBox();
        box.Show("操作成功。");
    }
}
