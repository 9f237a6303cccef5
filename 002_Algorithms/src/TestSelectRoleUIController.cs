/*
 * Lets the player create a character with one of three buttons, which send SendCreateRole with 1,
 * 2 or 3. A successful creation starts the game server login. A successful login destroys this
 * object, and its OnDestroy removes the two result handlers added in Awake.
 */
using UnityEngine;

public class TestSelectRoleUIController : MonoBehaviour {
    public GameObject[] buttonList;
    public UISprite btn_back;

	void Awake (){
        Singleton<MsgHandler>.Instance.CreateRoleResult += OnCreateRoleResult;
        Singleton<MsgHandler>.Instance.GameLoginResult += OnGameLoginResult;
	}
	// Use this for initialization
	void Start () {
        if( btn_back != null ) {
            UIEventListener.Get(btn_back.gameObject).onClick = OnClickBack;
        }
        // Buttons are wired only when at least three are assigned, and null entries are skipped
        // one by one.
        if( buttonList != null && buttonList.Length >= 3 ) {
            if( buttonList[0] != null ) {
                UIEventListener.Get(buttonList[0].gameObject).onClick = OnClickSelectRole1;
            }
            if( buttonList[1] != null ) {
                UIEventListener.Get(buttonList[1].gameObject).onClick = OnClickSelectRole2;
            }
            if( buttonList[2] != null ) {
                UIEventListener.Get(buttonList[2].gameObject).onClick = OnClickSelectRole3;
            }
        }
	}

    // 创建角色成功
    void OnCreateRoleResult()
    {
        MsgHandler.doLoginGameServer();
    }

    // 游戏连接游戏成功
    void OnGameLoginResult()
    {
        // Destroying immediately also runs OnDestroy, so the handlers are detached before any
        // later login event.
        Object.DestroyImmediate(gameObject);
    }

    //点击返回
    public void OnClickBack(GameObject go)
    {
        // Back only shows a message box and sends nothing.
        new MessageBox().Show( "暂时不能返回，因为还没处理工会创建成功，但role没有的情况！" );
    }
    //点击选择角色
    public void OnClickSelectRole1(GameObject go)
    {
        CClientSendMessage.SendCreateRole( (uint)1 );
    }
    //点击选择角色
    public void OnClickSelectRole2(GameObject go)
    {
        CClientSendMessage.SendCreateRole( (uint)2 );
    }
    //点击选择角色
    public void OnClickSelectRole3(GameObject go)
    {
        CClientSendMessage.SendCreateRole( (uint)3 );
    }

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.CreateRoleResult -= OnCreateRoleResult;
        Singleton<MsgHandler>.Instance.GameLoginResult -= OnGameLoginResult;
    }
}
