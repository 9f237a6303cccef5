/*
 * One row in the test raid list. SetData binds a Raid and the shared info panel, shows the raid
 * name, and shows a formatted rating only for completed raids. OnClick pushes the bound raid to
 * the info panel.
 */
using UnityEngine;

public class TestRaidCellUI : MonoBehaviour {
	
	public GameObject	raidPanel;
	
	public UILabel		label_raidName;
	
	public UILabel		label_rating;
	
	public GameObject	raidStatus;
	
	private TestRaidInfoUI raidInfoUI;
	
	private Raid raidData;
	
	// Use this for initialization
	void Awake () 
	{
	
	}
	
	
	// Use this for initialization
	void Start () 
	{
		
	}

	public void OnClick()
	{
		// Before SetData has run, raidInfoUI is null and a click does nothing.
		if( raidInfoUI != null )
		{
			raidInfoUI.SetData( raidData );
		}
	}
	
	public void SetData( Raid raid, TestRaidInfoUI _raidInfoUI )
	{
		// A null raid leaves the earlier raid, panel reference and labels as they were.
		if( raid == null )	return;
		
		raidData = raid;
		
		raidInfoUI = _raidInfoUI;
		
		Utility.setUILabelText( label_raidName, raid.RaidName, false );
		
		// Uncompleted raids get an empty rating label, so a reused cell does not keep an old
		// rating.
		if( raid.isComplete )
		{
			Utility.setUILabelText( label_rating, Singleton<GameText>.Instance.GetText( Singleton<GameText>.Instance.Text_RaidRating, ( int )raid.Rating ), false );	
		}
		else
		{
			Utility.setUILabelText( label_rating, string.Empty, false );
		}
	}
	
	void OnDestroy()
	{
		
	}
}
