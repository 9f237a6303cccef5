/*
 * A test component that drives the hunt mission from the Inspector context menu and mirrors the
 * server's replies in public fields so they can be watched. Each context-menu entry sends one
 * request, numbered in the order the steps are expected to run. Server results come back through
 * the two MsgHandler events hooked in Awake, and those handlers copy the reply into the fields.
 * The PK step reads FightHeroIdList, which only the enter-mission reply fills, so step 1 has to
 * succeed before step 3_2 can send anything.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestHuntMission : MonoBehaviour {

	public long NextRestTime = 0;								//下次提升疲劳的时间
	
	public int CostMoney1 = 0;									//每次提升疲劳需要花费的金币
	
	public MissionHuntData.Hunt_Type CurHuntType;				//当前搜索类型
	
	public int CurHuntPoint = 0;								//当前搜索点
	
	public int CompleteTaskNum = 0;								//完成的任务数量
	
	public List<int> FightHeroIdList = null;					//要进行pk的master和pupil的英雄ID

    public bool IsComplete = false;                             //是否通关

	#region 测试用方法
	
	/// <summary>
	/// Copies every shown field except FightHeroIdList, so an update reply keeps the hero list from
	/// the last enter reply.
	/// </summary>
	private void SetData( MissionHuntData data )
	{
		this.NextRestTime = data.NextRestTime;											
		
		this.CostMoney1 = data.CostMoney1;										
		
		this.CurHuntType = data.CurHuntType;										
		
		this.CurHuntPoint = data.CurHuntPoint;													
		
		this.CompleteTaskNum = data.CompleteTaskNum;											
        
        this.IsComplete = data.IsComplete;
	}
	
	/// <summary>
	/// Only the enter reply replaces FightHeroIdList; it stores the list object from the reply
	/// rather than copying its items.
	/// </summary>
	private void EnterHuntMissionResult( MissionHuntData data )
	{
		SetData( data );
        this.FightHeroIdList = data.FightHeroIdList;
	}
	
	private void HuntMissionUpdateResult( MissionHuntData data )
	{
		SetData( data );
	}
	
	#endregion
	
	/// <summary>
	/// The subscriptions are made in Awake and removed in OnDestroy, so replies update this
	/// component only while it exists.
	/// </summary>
	void Awake()
	{
		Singleton<MsgHandler>.Instance.EnterHuntMissionResult += EnterHuntMissionResult;
		Singleton<MsgHandler>.Instance.HuntMissionUpdateResult += HuntMissionUpdateResult;
	}
	
	void Start () 
	{	
	
	}
	
	void Update () 
	{	
	
	}
	
	void OnDestroy()
	{
		Singleton<MsgHandler>.Instance.EnterHuntMissionResult -= EnterHuntMissionResult;
		Singleton<MsgHandler>.Instance.HuntMissionUpdateResult -= HuntMissionUpdateResult;
	}
	
	[ContextMenu( "1.进入狩猎任务" )]
	public void Test1_EnterHuntMission()
	{
		CClientSendMessage.SendEnterHuntMission();
	}
	
	[ContextMenu( "2.进行狩猎搜索" )]
	public void Test2_HuntMissionSearch()
	{
		CClientSendMessage.SendHuntMissionSearch();
	}
	
	[ContextMenu( "3_1.开启狩猎宝箱" )]
	public void Test3_1_HuntCheatOpen()
	{
		CClientSendMessage.SendHuntCheatOpen();
	}
	
	[ContextMenu( "3_2.PK狩猎BOSS" )]
	public void Test3_2_HuntBattleEnter()
	{
		if( GameWorld.MyGuild == null )
		{
			Debug.LogError( "Test3_2_HuntBattleEnter() myGuild is null!!!!!!!!!" );
			return;
		}
		
		if( FightHeroIdList == null )
		{
			Debug.LogError( "Test3_2_HuntBattleEnter() FightHeroIdList is null!!!!!!!!!" );
			return;
		}
		
		// Heroes whose ID does not resolve in the guild are skipped here, but the whole ID list is
		// still sent below.
		for( int i = 0; i < FightHeroIdList.Count; i++ )
		{
			int fightHeroId = FightHeroIdList[i];
		
			GameHero hero = GameWorld.MyGuild.GetHeroByRoleId( fightHeroId );
			if( hero == null )	continue;
			
			// A detail request goes out only for heroes whose IsSendInfo flag is still false, and
			// it is sent before the battle-enter message.
			if( hero.IsSendInfo == false )
			{
				CClientSendMessage.SendHeroDetail( hero.RoleID );								//获取之前要先获得英雄的详细信息
			}
		}
		
		CClientSendMessage.SendHuntBattleEnter( FightHeroIdList );
	}
	
	[ContextMenu( "4.领取通关狩猎宝箱奖励" )]
	public void Test4_HuntCompleteReward()
	{
		CClientSendMessage.SendHuntCompleteReward();
	}
}
