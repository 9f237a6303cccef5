/// <summary>
/// A player interaction menu in town. Enabling it plays the Town_Player_Function tween forward, and
/// Start hides the three ask boxes and binds the action buttons. The group button sends a team
/// invite built from a new GameGuild.
/// </summary>
public class UITownCharacterOption : UIHandler {
	
	private const bool defaultState = false;

	public UIPlayTween Town_Player_Function;
    public UnityEngine.Collider     BTN_Town_Player_Inquiry;
    public UnityEngine.Collider     BTN_Town_Player_PrivateMessage;
    public UnityEngine.Collider     BTN_Town_Player_Dating;
    public UnityEngine.Collider     BTN_Town_Player_Group;
    public UnityEngine.Collider     BTN_Town_Player_Battle;
    public UnityEngine.GameObject   UI_Box_Ask_Battle;
    public UnityEngine.GameObject   UI_Box_Ask_Dating;
    public UnityEngine.GameObject   UI_Box_Ask_Group;

	void OnEnable () 
	{
        Town_Player_Function.Play(true);
	}

    void Start()
    {
        // The ask boxes are hidden in Start, which Unity runs once per object, so later re-enables
        // do not hide them again.
        UI_Box_Ask_Battle.gameObject.SetActive(false);
        UI_Box_Ask_Dating.gameObject.SetActive(false);
        UI_Box_Ask_Group .gameObject.SetActive(false);
        SetBtnAction();
    }

    public void SetBtnAction()
    {
        SetOnClick(BTN_Town_Player_Inquiry,delegate{});
        SetOnClick(BTN_Town_Player_PrivateMessage,delegate{});
        SetOnClick(BTN_Town_Player_Dating,delegate{});
        SetOnClick(BTN_Town_Player_Group,delegate{
            CClientSendMessage.SendTeamInvite(new GameGuild());
        });
        SetOnClick(BTN_Town_Player_Battle,delegate{});
    }
}
