/*
 * Runs a party screen that shows one of three player lists in RoleInfo and fills up to 20 party
 * slots. Start subscribes to the MsgHandler singleton's friend, party and map events, and
 * OnDestroy removes the same handlers. Three toggles choose the list through SetHeroList. The
 * friend tab sends a request and waits for MyFriendListResult, while the nearby and party tabs
 * read SceneCity.scene_city directly. Any party or map event refreshes the slots, the online/total
 * labels and the current tab, which is kept in nowHeroListType.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITownTeamHandler : UIHandler
{
    public enum eHeroListType
    {
        NULL = -1,
        FRIEND = 0,
        AROUND,
        TEAM,
        MAX,
    }

    public Collider Define;
    public GameObject UI_Search;
    public UIInput UI_Input;
    public Collider BTN_Search;
    public UIBtnWithEnumLabHandle BTN_Friends = new UIBtnWithEnumLabHandle();
    public UIBtnWithEnumLabHandle BTN_Around = new UIBtnWithEnumLabHandle();
    public UIBtnWithEnumLabHandle BTN_Team = new UIBtnWithEnumLabHandle();
    
    public UITownTeam_CharacterInfo RoleInfo = new UITownTeam_CharacterInfo();
    /// <summary>
    /// Twenty slots, the same bound that SetOurHeros loops over.
    /// </summary>
    public UITownTeam_OurTeamMember[] OurHeros = new UITownTeam_OurTeamMember[20];

    eHeroListType nowHeroListType;
    List<GameGuild> nowHeroList = new List<GameGuild>();
    /// <summary>
    /// Holds the last friend list the server returned; SetBtnText uses it for the Friends counts.
    /// </summary>
    List<GameGuild> nowFriendList = new List<GameGuild>();
    List<GameGuild> ourHeroList = new List<GameGuild>();

    void Start()
    {
        // The handlers are added before the buttons are wired and the lists filled, so results of
        // any request sent during that setup reach this screen.
        Singleton<MsgHandler>.Instance.SearchFriendListResult += MyFriendListResult;
        Singleton<MsgHandler>.Instance.GetFriendListResult += FindFriendListResult;

        Singleton<MsgHandler>.Instance.TeamCreateResult += TeamChangeHandler;
        Singleton<MsgHandler>.Instance.TeamPlayerInResult += TeamChangeHandler;
        Singleton<MsgHandler>.Instance.TeamPlayerOutResult += TeamChangeHandler;
        Singleton<MsgHandler>.Instance.TeamLeaderChangeResult += TeamChangeHandler;
        Singleton<MsgHandler>.Instance.TeamDisbandResult += TeamChangeHandler;

        Singleton<MsgHandler>.Instance.MapPlayerInResult += TownPlayerInHandler;
        Singleton<MsgHandler>.Instance.MapPlayerOutResult += TownPlayerOutHandler;
        Singleton<MsgHandler>.Instance.MapPlayerChangeResult += OnMapPlayerChange;

        SetBtnAction();
        SetGrid();
        SetOurHeros();

    }

    void OnDestroy()
    {
        // Removes exactly the handlers Start added, so the singleton stops calling into this
        // destroyed screen.
        Singleton<MsgHandler>.Instance.SearchFriendListResult -= MyFriendListResult;
        Singleton<MsgHandler>.Instance.GetFriendListResult -= FindFriendListResult;

        Singleton<MsgHandler>.Instance.TeamCreateResult -= TeamChangeHandler;
        Singleton<MsgHandler>.Instance.TeamPlayerInResult -= TeamChangeHandler;
        Singleton<MsgHandler>.Instance.TeamPlayerOutResult -= TeamChangeHandler;
        Singleton<MsgHandler>.Instance.TeamLeaderChangeResult -= TeamChangeHandler;
        Singleton<MsgHandler>.Instance.TeamDisbandResult -= TeamChangeHandler;

        Singleton<MsgHandler>.Instance.MapPlayerInResult -= TownPlayerInHandler;
        Singleton<MsgHandler>.Instance.MapPlayerOutResult -= TownPlayerOutHandler;
        Singleton<MsgHandler>.Instance.MapPlayerChangeResult -= OnMapPlayerChange;
    }

    /// <summary>
    /// Every disband type leads to the same full refresh.
    /// </summary>
    void TeamChangeHandler(TeamDisbandType disbandType)
    {
        switch (disbandType)
        {
            case TeamDisbandType.Disband:
                TeamChangeHandler();
                break;
            default:
                TeamChangeHandler();
                break;
        }
    }
    void TeamChangeHandler()
    {
        SetOurHeros();
        SetHeroList(nowHeroListType);
    }
    void TownPlayerInHandler(GameGuild _guild)
    {
        SetBtnText();
        SetHeroList(nowHeroListType);
    }
    void TownPlayerOutHandler()
    {
        SetBtnText();
        SetHeroList(nowHeroListType);
    }
    void OnMapPlayerChange(GameGuild _guild)
    {

    }
    void MyFriendListResult(List<GameGuild> _friendList)
    {
        // nowHeroList becomes the same list instance as nowFriendList. SetHeroList later assigns a
        // new list, so nowFriendList itself is not cleared.
        nowFriendList = _friendList;
        nowHeroList = nowFriendList;
        ResetHeroList();
        SetBtnText();
    }
    void FindFriendListResult(List<GameGuild> _friendList)
    {
        // Stores the received list in nowFriendList and shows it.
        nowFriendList = _friendList;
        nowHeroList = nowFriendList;
        ResetHeroList();
        SetBtnText();
    }


    public void SetGrid()
    {
        RoleInfo.CustodyCell();
    }

    public void ResetHeroList()
    {
        RoleInfo.Display(nowHeroList);
    }

    /// <summary>
    /// Slot i shows member i and the remaining slots get null. For example, with 3 members, slots
    /// 0–2 are filled and slots 3–19 are cleared; members beyond the 20th are not shown.
    /// </summary>
    public void SetOurHeros()
    {
        ourHeroList = new List<GameGuild>();
        ourHeroList = SceneCity.scene_city.UI_GetMyTeamList();
        for (int i = 0; i < 20; i++)
        {
            if (i < ourHeroList.Count)
            {
                OurHeros[i].Display(ourHeroList[i]);
            }
            else if (i < OurHeros.Length)
            {
                OurHeros[i].Display(null);
            }
            else
            {
                break;
            }
        }
    }

    public void SetBtnAction()
    {
        SetOnClick(Define, delegate
        {
            Singleton<StateTransform>.Instance.TransformState(
                StateManager.StateDefine.STATE_SCENE, "Scene",
                StateTransform.TransformType.Nothing);
        });
        SetOnActive(BTN_Friends.btn.GetComponent<UIToggle>(), delegate
        {
            SetHeroList(eHeroListType.FRIEND);
        });
        SetOnActive(BTN_Around.btn.GetComponent<UIToggle>(), delegate
        {
            SetHeroList(eHeroListType.AROUND);
        });
        SetOnActive(BTN_Team.btn.GetComponent<UIToggle>(), delegate
        {
            SetHeroList(eHeroListType.TEAM);
        });
        SetOnClick(BTN_Search, delegate
        {
        });

        // nowHeroListType starts at FRIEND (value 0), so on the first call the Friends toggle is
        // switched on.
        if (nowHeroListType == eHeroListType.FRIEND)
        {
            BTN_Friends.btn.GetComponent<UIToggle>().value = true;
        }
        else if (nowHeroListType == eHeroListType.AROUND)
        {
            BTN_Around.btn.GetComponent<UIToggle>().value = true;
        }
        else if (nowHeroListType == eHeroListType.TEAM)
        {
            BTN_Team.btn.GetComponent<UIToggle>().value = true;
        }

        SetBtnText();
    }

    void SetBtnText()
    {
        // Each label is a first count followed by the DIVISION text built from a total. Friends
        // compares the online friends in nowFriendList against all of them.
        SetText(BTN_Friends.lab2,
            Friend.UI_GetOnlineFriendList(nowFriendList).Count + Singleton<GameText>.Instance.GetText(eGameText.DIVISION,
                nowFriendList.Count));

        // The nearby label pairs the count from state 0 with the count from state -1, the same
        // list the AROUND tab shows.
        SetText(BTN_Around.lab2,
            SceneCity.scene_city.UI_GetNearListByState(0).Count + Singleton<GameText>.Instance.GetText(eGameText.DIVISION,
                SceneCity.scene_city.UI_GetNearListByState(-1).Count));

        SetText(BTN_Team.lab2, "NOTEAM");
    }

    public eHeroListType GetNowHeroListType()
    {
        return nowHeroListType;
    }

    public void SetHeroList(eHeroListType nowType)
    {
        nowHeroListType = nowType;
        // The list is emptied first, so the friend tab shows nothing until MyFriendListResult or
        // FindFriendListResult arrives, and NULL or MAX leave it empty.
        nowHeroList = new List<GameGuild>();
        if (nowHeroListType == eHeroListType.FRIEND)
        {
            UI_Search.SetActive(true);
            CClientSendMessage.SendGetFriendList();
        }
        else if (nowHeroListType == eHeroListType.AROUND)
        {
            UI_Search.SetActive(true);
            nowHeroList = SceneCity.scene_city.UI_GetNearListByState(-1);
        }
        else if (nowHeroListType == eHeroListType.TEAM)
        {
            UI_Search.SetActive(false);
            SetText(BTN_Team.lab2, "NOTEAM");
            // Copies each entry's Value from TeamMemberList, in its enumeration order.
            foreach (var pair in SceneCity.scene_city.TeamMemberList)
            {
                nowHeroList.Add(pair.Value);
            }
        }
        // Always redraws, even when the list is empty or still waiting for a server reply.
        ResetHeroList();
    }
}
