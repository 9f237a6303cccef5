/*
 * Root controller of the test raid screen. Start binds the back button, finds the TestRaidInfoUI
 * among its children and calls InitUIRaidList, which has an empty body. The object destroys itself
 * when back is clicked or when an EnterBattleResult event arrives.
 */
using UnityEngine;

public class TestRaidUIController : MonoBehaviour {
	
	public UISprite	btn_back;
	
	public GameObject cellParent;
	
	public GameObject cellPrefab;
	
	private TestRaidInfoUI raidInfoUI;

	// Use this for initialization
	void Start () 
	{
		if( btn_back != null)
		{
			UIEventListener.Get( btn_back.gameObject ).onClick = OnClickBack;
		}
		
		raidInfoUI = GetComponentInChildren< TestRaidInfoUI >();
		
		InitUIRaidList();
	}
	
	private void InitUIRaidList()
	{
	}
	
	//点击返回按钮
	private void OnClickBack( GameObject go )
	{
		DestroyImmediate( gameObject );
	}
	/// <summary>
	/// Any battle-enter result closes the panel; the raid ID argument is not checked.
	/// </summary>
	private void OnEnterbattleResult( int enterRaidId)
	{
		DestroyImmediate( gameObject );
	}
	
	void Awake()
	{
		// Subscribed in Awake and removed in OnDestroy, so the handler lives exactly as long as
		// the panel.
		Singleton<MsgHandler>.Instance.EnterBattleResult += OnEnterbattleResult;
	}
	
	void OnDestroy()
	{
		Singleton<MsgHandler>.Instance.EnterBattleResult -= OnEnterbattleResult;
	}
}
