/*
 * An OnGUI test panel for push tags. A text field edits str2, limited to 25 characters, and the
 * SET button passes it to W2DeviveExterns.SetPushTag. A label shows str1, which the two callback
 * methods overwrite. A context-menu entry logs the current language and the device's unique
 * identifier.
 */
using UnityEngine;
using System;

public class TestPush : MonoBehaviour {
	
	private string str1 = "0";
	
	private string str2 = "1";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		GUI.Label( new Rect( 120, 100, 100, 100 ), str1.ToString() );
		
		str2 = GUI.TextField( new Rect( 10,10, 200, 50 ), str2, 25 );
		
		if( GUI.Button( new Rect( 10, 70, 100, 50 ), "SET" ) )
		{
			W2DeviveExterns.SetPushTag( str2);
		}
		
		// GET has no action.
		if( GUI.Button( new Rect( 10, 130, 100, 50 ), "GET" ) )
		{
		}
	}
	
	private void OnPush( String str )
	{
		str1 = str;
	}
	
	private void OnSetPushTag( String str )
	{
		str1 = str;
	}
	/// <summary>
	/// Only logs the two values; it does not set a tag.
	/// </summary>
	[ContextMenu("设置push标签")]
	private void setpustag()
	{
		string lanStr= SettingManager.Language.ToString();
		Debug.Log(lanStr);
		
		string stf=SystemInfo.deviceUniqueIdentifier;
		Debug.Log(stf);
	}
}
