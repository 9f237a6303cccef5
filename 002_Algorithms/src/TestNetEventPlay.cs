/*
 * Replays network events offline on the actor of the RoleController on this object. Key A closes
 * the network service, clears the AI state of every player and NPC in the global battle, and shows
 * a message box. Key B parses each string in eventParamList and calls the same static MsgHandler
 * entry points that real messages would reach. Each string is a comma-separated event name
 * followed by its integer arguments. Failed integer parses become 0 because int.TryParse zeroes
 * its out value.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestNetEventPlay : MonoBehaviour {
	
	public List< string > eventParamList = new List<string>();

	/// <summary>
	/// Stays null when there is no RoleController; key B then shows a message box instead of
	/// replaying.
	/// </summary>
	private GameActor actor = null;

	// Use this for initialization
	void Start () 
	{
		RoleController controller = gameObject.GetComponent<RoleController>();
		
		if( controller == null )
		{
			return;
		}
		
		actor = controller.gameActor;
	}
	
	//解析事件
	private void ParseNetEvent()
	{
		for( int i = 0; i < eventParamList.Count; i++ )
		{
			string eventParam = eventParamList[i];
			
			string[] splitStr = eventParam.Split(',');

			if( splitStr.Length <= 0 )
			{
				continue;
			}
			
			string eventName = splitStr[0];
			
			if( string.IsNullOrEmpty( eventName ) )
			{
				continue;
			}
			//移动
			if( eventName.Equals( "mov" ) )
			{
				ParseMov( splitStr );
			}
			else if( eventName.Equals( "turn" ) )
			{
				ParseTurn( splitStr );
			}
			else if( eventName.Equals( "skill" ) )
			{
				//普攻也算skill
				ParseAttackStart( splitStr );
			}
			else if( eventName.Equals( "play" ) )
			{
				ParseAnimationPlay( splitStr );
			}
			else if( eventName.Equals( "hit" ) )
			{
			}
		}		
	}
	
	//攻击
	private void ParseAttackStart( string[] paramList )
	{		
		// Needs the name plus two values, e.g. "skill,1001,2"; shorter entries are ignored.
		if( paramList.Length < 3)
		{
			return;
		}
		
		//技能ID
		int skillType = 0;
		int.TryParse( paramList[1], out skillType );
		
		//技能等级
		int skillLv = 0;
		int.TryParse( paramList[2], out skillLv );
		
		// Position and facing come from this object's transform, not from the event string.
		SingHandleData testData = SingHandleData.parseTestData( actor, skillType, skillLv, new ServerPoint( gameObject.transform.position ), new ServerAngle( gameObject.transform.rotation ).angle );
		MsgHandler.doAttackSingResult( testData );
	}
	
	//播放动作
	private void ParseAnimationPlay( string[] paramList )
	{
		if( paramList.Length < 3 )
		{
			return;
		}
		
		//技能ID
		int skillType = 0;
		int.TryParse( paramList[1], out skillType );
		
		//技能等级
		int skillLv = 0;
		int.TryParse( paramList[2], out skillLv );
		
		//播放动作网络事件
		MsgHandler.doAnimationPlayResult( actor, skillType, skillLv, new ServerPoint( gameObject.transform.position ), new ServerAngle( gameObject.transform.rotation ) );		
	}
	
	//转身
	private void ParseTurn( string[] paramList )
	{
		if( paramList.Length < 2 )
		{
			return;
		}
		
		int speed = 0;
		
		int.TryParse( paramList[1], out speed );
		
		// 90 is used only when no angle is given; an angle that is given but not an integer
		// becomes 0.
		int angle = 90;
		
		if( paramList.Length > 2 )
		{
			int.TryParse( paramList[2], out angle );
		}
		MsgHandler.doActorTurnDirection( actor, speed, new ServerPoint( gameObject.transform.position ), angle );
	}
	
	//移动
	private void ParseMov( string[] paramList )
	{
		List< ServerPoint > pointList = new List<ServerPoint>();
		
		string debugStr = string.Empty;
		
		// Reads values in pairs from index 1; an unpaired trailing value is dropped, so
		// "mov,10,20,30" yields one point.
		for( int i = 1; i < paramList.Length; i += 2 )
		{
			if( i + 1 >= paramList.Length )
			{
				break;
			}
			
			int x = 0;
			
			int y = 0;
			
			int.TryParse( paramList[i], out x );
			
			int.TryParse( paramList[i+1], out y );

			//-1 表示使用自己本身的坐标
			if( x < 0 || y < 0 )
			{
				ServerPoint currentPoint = new ServerPoint( gameObject.transform.position );
				x = currentPoint.x;
				y = currentPoint.y;
			}
			
			ServerPoint pt = new ServerPoint( x, y );
			
			debugStr += "(" + x + "," + y + "),";
			
			pointList.Add( pt );
		}
		
		MsgHandler.doRoleMove( pointList, actor );
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( Input.GetKeyDown( KeyCode.A ) )
		{
			//先关闭网络
			Singleton<Service>.Instance.Close();
			
			//停止所有AI
			if( GameWorld.GlobalBattle != null )
			{
				List< GameActor > actorList = GameWorld.GlobalBattle.allMyPlayers;
				
				if( actorList != null )
				{
					for( int i = 0; i < actorList.Count; i++ )
					{
						GameActor gameActor = actorList[i];
						
						if( gameActor == null )
						{
							continue;
						}
						
						gameActor.ClearDataAIState();
					}
				}
				
				actorList = GameWorld.GlobalBattle.allNPCs;
				
				if( actorList != null )
				{
					for( int i = 0; i < actorList.Count; i++ )
					{
						GameActor gameActor = actorList[i];
						
						if( gameActor == null )
						{
							continue;
						}
						
						gameActor.ClearDataAIState();
					}
				}
			}
			
			MessageBox msgBox=new MessageBox();
			msgBox.Show("已断开网络以及停止所有AI,可以脱机模拟网络event了!");
			
		}
		
		if( Input.GetKeyDown( KeyCode.B ) )
		{
			if( actor == null )
			{
				MessageBox msgBox = new MessageBox();
				msgBox.Show("gameActor为null，请检查后再测试！");
				return;
			}
			
			ParseNetEvent();
		}
	}
}
