/*
 * Drives the town main screen: on Start it hides the joystick and player-function panel, shows the
 * four town function buttons, wires their click actions and subscribes to city, map and team
 * messages on the MsgHandler singleton. OnDestroy removes the same subscriptions, so the singleton
 * keeps no handler once the object is gone. Every team message re-reads the cached team list from
 * SceneCity. The function buttons switch UI views through UIManager, and the stall button branches
 * on whether the player's guild already has a shop. Leaving the city takes two steps: the return
 * button sends an exit request, and the exit result moves the state machine to the world state.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITownMainHandler : UIHandler
{
    private const bool defaultState = false;

    public Collider Return_Guild;

    /// <summary>
    /// Sized for three hero slots, but SetBtnAction binds a click action to the first slot only.
    /// </summary>
    public Collider[] Heros = new Collider[3];
    /// <summary>
    /// Cached team list from SceneCity, filled in Start and replaced on each team message.
    /// </summary>
    private List<GameGuild> ourHeroList = new List<GameGuild>();

    public GameObject Joystick;
    public GameObject Town_Player_Function;

    public Collider Town_Function_Library;
    public Collider Town_Function_Stall;
    public Collider Town_Function_Around;
    public Collider Town_Function_Switching;

    /// <summary>
    /// Fetched in Start before SetBtnAction registers the stall click action that calls into it.
    /// </summary>
    UITownDataController mTownDC;

    #region Initialize
    public void Start()
    {
        mTownDC = GetHandler<UITownDataController>();
        ourHeroList = SceneCity.scene_city.UI_GetMyTeamList();

        Joystick.SetActive(false);
        Town_Player_Function.SetActive(false);

        Town_Function_Library.gameObject.SetActive(true);
        Town_Function_Stall.gameObject.SetActive(true);
        Town_Function_Around.gameObject.SetActive(true);
        Town_Function_Switching.gameObject.SetActive(true);

        SetBtnAction();
        // Each += here has a matching -= in OnDestroy. Adding a subscription in one place without
        // the other leaves the singleton calling into a destroyed handler.
        Singleton<MsgHandler>.Instance.EnterSceneCityResult += OnEnterSceneCityResult;
        Singleton<MsgHandler>.Instance.ExitSceneCityResult += OnExitSceneCityResult;
        Singleton<MsgHandler>.Instance.MapPlayerInResult += OnMapPlayerInResult;
        Singleton<MsgHandler>.Instance.MapPlayerOutResult += OnMapPlayerOutResult;
        // Each of these five team events ends in ResetOurTeamMember, whichever overload matches
        // its delegate, so any team change refreshes the list.
        Singleton<MsgHandler>.Instance.TeamCreateResult += ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.TeamPlayerInResult += ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.TeamPlayerOutResult += ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.TeamLeaderChangeResult += ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.TeamDisbandResult += ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.MapPlayerChangeResult += OnMapPlayerChange;

    }

    public void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.EnterSceneCityResult -= OnEnterSceneCityResult;
        Singleton<MsgHandler>.Instance.ExitSceneCityResult -= OnExitSceneCityResult;
        Singleton<MsgHandler>.Instance.MapPlayerInResult -= OnMapPlayerInResult;
        Singleton<MsgHandler>.Instance.MapPlayerOutResult -= OnMapPlayerOutResult;
        Singleton<MsgHandler>.Instance.TeamCreateResult -= ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.TeamPlayerInResult -= ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.TeamPlayerOutResult -= ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.TeamLeaderChangeResult -= ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.TeamDisbandResult -= ResetOurTeamMember;
        Singleton<MsgHandler>.Instance.MapPlayerChangeResult -= OnMapPlayerChange;
    }
    #endregion

    #region EventFromSocket
    /// <summary>
    /// Both disband kinds take the same path and re-read the list from SceneCity.
    /// </summary>
    void ResetOurTeamMember(TeamDisbandType disbandType)
    {
        if (disbandType == TeamDisbandType.SelfExit)
        {
            ResetOurTeamMember();
        }
        else
        {
            ResetOurTeamMember();
        }
    }

    void OnEnterSceneCityResult()
    {
    }

    void OnExitSceneCityResult()
    {
        // Runs after the exit request sent by the return button and moves to the world state with
        // the "World" target and TransformType.Nothing.
        Singleton<StateTransform>.Instance.TransformState(StateManager.StateDefine.STATE_WORLD, "World", StateTransform.TransformType.Nothing);
    }

    void OnMapPlayerInResult(GameGuild _guild)
    {
       
    }

    void OnMapPlayerOutResult()
    {
      
    }

    void OnMapPlayerChange(GameGuild _guild)
    {
       
    }

    /// <summary>
    /// A non-empty list opens the stall view in SELF mode, and an empty one opens the item library
    /// in STALL mode. The mode goes through UIManager's cache object, which is set before the view
    /// switch.
    /// </summary>
    private void OnFindStallGoodsListResult(List<StallGoods> _stallGoodsList)
    {
        if (_stallGoodsList.Count > 0)
        {
            Singleton<UIManager>.Instance.SetCacheObject(new object[] { UITownStallHandler.eStallType.SELF });
            Singleton<UIManager>.Instance.SwitcView(eUIView.Town_Stall);
        }
        else
        {
            Singleton<UIManager>.Instance.SetCacheObject(new object[] { UIItemLibraryMainHandler.eLibraryHandleType.STALL });
            Singleton<UIManager>.Instance.SwitcView(eUIView.ItemLibrary);
        }
    }

    private void ResetOurTeamMember()
    {
        ourHeroList = SceneCity.scene_city.UI_GetMyTeamList();
    }


    #endregion
    public void SetBtnAction()
    {
        SetOnClick(Return_Guild,
          () =>
          {
              // The exit request is sent only when the team list holds exactly one entry; with a
              // larger or empty list the click does nothing. The button is hidden first so it
              // cannot be pressed again while the request is pending.
              if (SceneCity.scene_city.UI_GetMyTeamList().Count == 1)
              {
                  Return_Guild.gameObject.SetActive(false);
                  CClientSendMessage.SendExitCity();
              }
          }, UIHandler.eEventDelegateType.Delegate, false);

        for (int count = 0; count < Heros.Length; count++)
        {
            // Because of this break, only Heros[0] gets a click action whatever the array length,
            // and the other slots stay inert.
            if (count > 0) break;
            {
                SetOnClick(Heros[count],
                () =>
                {
                    Singleton<UIManager>.Instance.SwitcView(eUIView.Town_Team);
                }, UIHandler.eEventDelegateType.Delegate, false);
            }
        }

        SetOnClick(Town_Function_Library,
           () =>
           {

               Singleton<UIManager>.Instance.SwitcView(eUIView.ItemLibrary);

           }, UIHandler.eEventDelegateType.Delegate, false);

        SetOnClick(Town_Function_Stall,
            () =>
            {
                // With an open shop, the goods list for the player's own GlobalID is requested,
                // and the view switches only in the callback, after SetStallType(SELF), so the
                // stall view reads SELF when it starts. Without a shop, the item library opens in
                // STALL mode, with the mode passed through the cache object.
                if (GameWorld.MyGuild.IsShop)
                {
                    mTownDC.UI_SendFindStallGoodsList(GameWorld.MyGuild.GlobalID,
                        () =>
                        {
                            mTownDC.SetStallType(UITownStallHandler.eStallType.SELF);
                            SwitchView(eUIView.Town_Stall);
                        });
                }
                else
                {
                   
                    Singleton<UIManager>.Instance.SetCacheObject(new object[] { UIItemLibraryMainHandler.eLibraryHandleType.STALL });
                    Singleton<UIManager>.Instance.SwitcView(eUIView.ItemLibrary);                    
                }
            }, UIHandler.eEventDelegateType.Delegate, false);

        SetOnClick(Town_Function_Around,
            () =>
            {
                Singleton<UIManager>.Instance.SwitcView(eUIView.Town_Around);
            }, UIHandler.eEventDelegateType.Delegate, false);

        SetOnClick(Town_Function_Switching,
            () =>
            {
                Singleton<UIManager>.Instance.SwitcView(eUIView.Town_Switching);
            }, UIHandler.eEventDelegateType.Delegate, false);
    }
}
