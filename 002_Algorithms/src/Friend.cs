/*
 * Turns server friend records into GameGuild objects, each carrying a Friend that holds its
 * offline time and relation state, and keeps one static list of recent contacts, newest first.
 * CreateFriend builds the guild, links a new Friend back to it, then runs updateData to copy the
 * record's fields onto both. The online and offline helpers split any guild list by IsOnline and
 * keep its order. All callers share the recent-contact list and the maxFriendNum value.
 */
using System;
using System.Collections.Generic;
using Proto_JavaNet;
using System.Linq;

public class Friend
{
    public enum RelationState
    {
        Friend = 0,          //好友			
        Shielding = 1,       //屏蔽		
        Stranger = 2,        //陌生人
    }

    // class data
    public static int maxFriendNum = 0;         //最大好友数量

    // obj data
    GameGuild guild;                            //好友基础信息
    /// <summary>
    /// Copied as-is from FriendInfo.offlineSecond on every updateData.
    /// </summary>
    long offlineSecond;                         //离线时间（秒）
    RelationState state;                        //关系状态                        


    public Friend(GameGuild _guild)
    {
        guild = _guild;
    }

    //最近联系人
    static List<GameGuild> recentContactList = new List<GameGuild>();           //最近联系人                           
    /// <summary>
    /// Moves an existing entry to the front instead of adding it twice. For example, [A,B,C] plus C
    /// gives [C,A,B], and then adding D gives [D,C,A,B]. The list has no length cap here.
    /// </summary>
    public static void AddLastContactFriend(GameGuild gameGuild)
    {
        if (recentContactList.Contains(gameGuild))
        {
            recentContactList.Remove(gameGuild);
            recentContactList.Insert(0, gameGuild);
        }
        else
        {
            recentContactList.Insert(0, gameGuild);
        }
    }
    /// <summary>
    /// Removing a contact that is not in the list does nothing.
    /// </summary>
    public static void DeleteLastContactFriend(GameGuild gameGuild)
    {
        if (recentContactList.Contains(gameGuild))
        {
            recentContactList.Remove(gameGuild);
        }
    }
    /// <summary>
    /// Returns the shared list itself, so anything a caller adds or removes changes the recent
    /// contacts for everyone.
    /// </summary>
    public static List<GameGuild> RecentContactList
    {
        get
        {
            return recentContactList;
        }
    }

    public static List<GameGuild> UI_GetOnlineFriendList(List<GameGuild> friendGuildList)
    {
        List<GameGuild> onlineGuildList = new List<GameGuild>();
        foreach (GameGuild guild in friendGuildList)
        {
            if (guild.IsOnline) onlineGuildList.Add(guild);
        }
        return onlineGuildList;
    }

    public static List<GameGuild> UI_GetOfflineFriendList(List<GameGuild> friendGuildList)
    {
        List<GameGuild> offlineGuildList = new List<GameGuild>();
        foreach (GameGuild guild in friendGuildList)
        {
            if (guild.IsOnline == false) offlineGuildList.Add(guild);
        }
        return offlineGuildList;
    }

    /// <summary>
    /// The constructor gives the Friend its guild reference, so updateData writes name, level and
    /// online flag onto this same new guild.
    /// </summary>
    public static GameGuild CreateFriend(FriendInfo friendInfo)
    {
        GameGuild guild = new GameGuild();
        guild.Class_Friend = new Friend(guild);
        guild.Class_Friend.updateData(friendInfo);
        return guild;
    }
    public void updateData(FriendInfo data)
    {
        guild.GlobalID = data.id;
        guild.Name = data.name;
        guild.Level = data.level;
        guild.VIPLevel = data.vipLevel;
        guild.IsOnline = data.isOnline;
        offlineSecond = data.offlineSecond;

        // Only codes 0, 1 and 2 are mapped. Any other code leaves state unchanged: a fresh Friend
        // keeps the default Friend (0), and an existing one keeps its previous state.
        if (data.state == (int)RelationState.Friend)
        {
            this.state = RelationState.Friend;
        }
        else if (data.state == (int)RelationState.Shielding)
        {
            this.state = RelationState.Shielding;
        }
        else if (data.state == (int)RelationState.Stranger)
        {
            this.state = RelationState.Stranger;
        }


    }

    public long OfflineSecond
    {
        get { return offlineSecond; }
    }
    public RelationState State
    {
        get { return state; }
    }

}
