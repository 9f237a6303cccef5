/*
 * A keyboard and context-menu test harness for item messages. Each key press in Update picks a
 * target from the guild's current state and sends one request. The hero is the first non-null
 * entry of GetAllHeroList. The item is the first entry in ItemList, in the dictionary's
 * enumeration order, that passes the filter for that action. Keys 0 and 2–9 cover cheat-add,
 * equip, unequip, sell, intensify, inlay, gem replace, decompose and identify, and keys A and B
 * cover the two kinds of item use. Composing, opening the shop and buying are context-menu
 * entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TestItem : MonoBehaviour {
	public int buyItemId = 1;
	public int buyItemNum = 1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Alpha0)){
			// Asks the cheat command for item IDs 1 through 320; Random.Range with int bounds
			// excludes the maximum, so each count is 1 to 29.
			for(int i=1;i<=320;i++){
				int count=UnityEngine.Random.Range(1,30);
				CClientSendMessage.SendCheatCode_AddItem(i,count);
			}
		}
		//穿上（选一件在包裹的物品，和一个英雄）
		if(Input.GetKeyDown(KeyCode.Alpha2)){
			// If the list is empty or every entry is null, hero ends as null (the last entry
			// tried).
			GameHero hero=null;
			List<GameHero> heroList=GameWorld.MyGuild.GetAllHeroList();
			for(int i=0;i<heroList.Count;i++){
				hero=heroList[i];
				if(hero!=null){
					break;
				}
			}
			
			ActorItem item=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 // Equip only considers items whose site is the pack; unequip below uses the role
				 // site instead.
				 if(temp!=null &&temp.GetItemSite()==e_type_item_pos.ITEM_POS_TYPE_PACK){
					item=temp;
					break;
				}
			}
			CClientSendMessage.SendItemEquip(item,hero);
		}
		//脱下（选一件正在身上的物品，和一个英雄）
		if(Input.GetKeyDown(KeyCode.Alpha3)){
			GameHero hero=null;
			List<GameHero> heroList=GameWorld.MyGuild.GetAllHeroList();
			for(int i=0;i<heroList.Count;i++){
				hero=heroList[i];
				if(hero!=null){
					break;
				}
			}
			
			ActorItem item=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 if(temp!=null &&temp.GetItemSite()==e_type_item_pos.ITEM_POS_TYPE_ROLE){
					item=temp;
					break;
				}
			}
			CClientSendMessage.SendItemUnEquip(item,hero);
		}
		//出售（选一件在包裹的物品）
		if(Input.GetKeyDown(KeyCode.Alpha4)){
			ActorItem item=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 if(temp!=null &&temp.GetItemSite()==e_type_item_pos.ITEM_POS_TYPE_PACK){
					item=temp;
					break;
				}
			}
			CClientSendMessage.SendItemSell(item);
		}
		//强化
		if(Input.GetKeyDown(KeyCode.Alpha5)){
			ActorItem item=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 // Intensify takes the first non-null item with no type or site filter.
				 if(temp!=null ){
					item=temp;
					break;
				}
			}
			CClientSendMessage.SendItemIntensify(item);
		}
		//镶嵌宝石
		if(Input.GetKeyDown(KeyCode.Alpha6)){
			ActorItem weapon=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 // The weapon must not be a gem, must sort as a weapon and must have at least one
				 // inlay slot.
				 if(temp!=null &&temp.GetItemType()!=e_type_item.ITEM_gem &&
					temp.SortType==e_type_item_sort.sort_weapon && temp.GetInlayMax()>0){
					weapon=temp;
					break;
				}
			}
			
			ActorItem gem=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 if(temp!=null &&temp.GetItemType()==e_type_item.ITEM_gem){
					gem=temp;
					break;
				}
			}
			
			// Only the gem is checked before sending; weapon may still be null here.
			if(gem!=null){
				CClientSendMessage.SendItemInlay(weapon,gem);
			}
		}
		//宝石替换
		if(Input.GetKeyDown(KeyCode.Alpha7)){
			ActorItem item=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 // Any non-gem item that has inlay slots and at least one gem already set
				 // qualifies; only the gem's ItemID is sent, not the gem object.
				 if(temp!=null &&temp.GetItemType()!=e_type_item.ITEM_gem &&
					temp.GetInlayMax()>0 && temp.GetInlayCount()>0){
					item=temp;
					break;
				}
			}
			
			ActorItem gem=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 if(temp!=null &&temp.GetItemType()==e_type_item.ITEM_gem){
					gem=temp;
					break;
				}
			}
			if(gem!=null){
				CClientSendMessage.SendItemInlayReplace(item,gem.ItemID);
			}
		}
		//分解
		if(Input.GetKeyDown(KeyCode.Alpha8)){
			ActorItem item=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 if(temp!=null){
					// Items that fail isCanDecom are passed over so the loop keeps looking for one
					// that can be decomposed.
					if(!temp.isCanDecom()){
						continue;//不可分解继续找可分解的
					}
					item=temp;
					break;
				}
			}
			CClientSendMessage.SendItemDecom(item);
		}
		//鉴定
		if(Input.GetKeyDown(KeyCode.Alpha9)){
			ActorItem item=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 if(temp!=null){
					item=temp;
					break;
				}
			}
			CClientSendMessage.SendItemIndentify(item);
		}
		//使用1
		if(Input.GetKeyDown(KeyCode.A)){
			ActorItem item=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 // Key A picks a use-type item that is not hero-usable and sends it without a
				 // hero; key B below picks a hero-usable one and sends it with a hero.
				 if(temp!=null&&temp.GetItemType()==e_type_item.ITEM_use&&!temp.isCanHeroUse()){
					item=temp;
					break;
				}
			}
			CClientSendMessage.SendItemUse(item);
		}
		//使用2
		if(Input.GetKeyDown(KeyCode.B)){
			GameHero hero=null;
			List<GameHero> heroList=GameWorld.MyGuild.GetAllHeroList();
			for(int i=0;i<heroList.Count;i++){
				hero=heroList[i];
				if(hero!=null){
					break;
				}
			}
			
			ActorItem item=null;
			foreach(KeyValuePair<long, ActorItem> kvp in GameWorld.MyGuild.ItemList){
				ActorItem temp= kvp.Value;
				 if(temp!=null&&temp.GetItemType()==e_type_item.ITEM_use&&temp.isCanHeroUse()){
					item=temp;
					break;
				}
			}
			CClientSendMessage.SendItemUse(item,hero);
		}
	}
	
	/// <summary>
	/// 合成列表
	/// </summary>
	[ContextMenu("请求物品合成")]
	public void Compose(){
		// Sends only the first entry of the guild compose list, and nothing when the list is
		// empty.
		List<ComposeData> list=ComposeData.GetGuildComposeItemList();
		if(list.Count>0){
			int num=0;
			CClientSendMessage.SendGuildItemCompose(list[num]);
		}
	}
	
	[ContextMenu("请求商店1")]
	private void openShop(){
		CClientSendMessage.SendEnterItemShop();
	}
	
	//购买商品
	[ContextMenu("请求购买商店物品")]
	private void Buy(){
		// The item ID and count come from the two public fields, so they are set in the Inspector
		// before running this entry.
		CClientSendMessage.SendShopItemBuy(buyItemId,buyItemNum);
	}
	
}
