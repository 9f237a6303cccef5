/*
 * Detail panel for a selected raid. SetData stores the raid and shows its GetInfo text. The start
 * button, hooked in Start, sends an enter-room request with that raid's ID, or does nothing while
 * no raid is set.
 */
using UnityEngine;

public class TestRaidInfoUI : MonoBehaviour {
	
	public UILabel	label_raidInfo;
	
	public UISprite btn_start;
	
	private Raid raidData;
	
	// Use this for initialization
	void Awake () 
	{
	
	}
	
	// Use this for initialization
	void Start () 
	{
		if( btn_start != null )
		{
			UIEventListener.Get( btn_start.gameObject ).onClick = OnClickStartBattle;
		}
	}
	
	public void OnClickStartBattle(GameObject go)
	{
		if( raidData == null )	return;
		CClientSendMessage.SendEnterRoom( raidData.RaidID );
	}
	
	public void SetData( Raid raid )
	{
		// Ignoring null keeps the previously selected raid, so the start button still targets it.
		if( raid == null )	return;
		
		raidData = raid;
		
		Utility.setUILabelText( label_raidInfo, raid.GetInfo(), false );
	}
	
	void OnDestroy()
	{
		
	}
}
