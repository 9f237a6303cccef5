// Stand-in for the game's servers: the world map, cities and their lines, moves, teams and message boxes.
using System;
using System.Collections.Generic;
using System.Linq;
using Proto_JavaNet;

namespace GameServer
{
    using SceneLine = Proto_JavaNet.SceneLine;

    public partial class Server
    {
        const int LINE_COUNT = 3;

        /// <summary>
        /// A question to a player (GAME_PUSH_MEASSAGE_BOX); its answer runs the action.
        /// </summary>
        class Box
        {
            public Account To;
            public Action<bool> Answer;
        }

        readonly Dictionary<int, Box> mBoxes = new Dictionary<int, Box>();
        int mNextBoxId = 1;

        IEnumerable<Account> CityMates(Account iAccount)
        {
            return mAccounts.Values.Where(o => o != iAccount && o.Session != null && o.MapId >= 0
                && o.MapId == iAccount.MapId && o.LineId == iAccount.LineId);
        }

        void RegisterScene()
        {
            On<C2SGetWorldMap>(CmdCode.GET_WORLD_MAP, (a, m) =>
            {
                S2CGetWorldMap reply = new S2CGetWorldMap();
                foreach (Row row in mTables.Rows("map_sand"))
                {
                    reply.worldMapInfo.Add(new WorldMapInfo { id = row.Int("id"), isMeet = true });
                }
                a.Send(CmdCode.GET_WORLD_MAP, reply);
            });
            On<C2SCityLineList>(CmdCode.SCENE_LINE_LIST, (a, m) =>
            {
                S2CCityLineList reply = new S2CCityLineList();
                for (int id = 1; id <= LINE_COUNT; id++)
                {
                    reply.lines.Add(new SceneLine { id = id, name = id.ToString(), tag = 0,
                        status = mAccounts.Values.Count(o => o.Session != null && o.MapId == m.mapId && o.LineId == id) });
                }
                a.Send(CmdCode.SCENE_LINE_LIST, reply);
            });
            On<C2SEnterMap>(CmdCode.SCENE_MAP_ENTER, (a, m) =>
            {
                LeaveCity(a);
                a.MapId = m.mapId;
                a.LineId = m.lineId > 0 ? m.lineId : 1;
                S2CEnterMap reply = new S2CEnterMap { data = new SceneData { sceneCityId = m.mapId, sceneMapId = m.mapId, sceneLineId = a.LineId,
                    myTeam = a.Team == null ? null : a.Team.ToProto() } };
                S2CMapNoticePlayerIn notice = new S2CMapNoticePlayerIn { player = a.ScenePlayer() };
                foreach (Account mate in CityMates(a))
                {
                    reply.data.players.Add(mate.ScenePlayer());
                    mate.Send(CmdCode.SCENE_MAP_NOTICE_PLAYER_IN, notice);
                }
                a.Send(CmdCode.SCENE_MAP_ENTER, reply);
            });
            On<C2SLeaveMap>(CmdCode.SCENE_MAP_LEAVE, (a, m) =>
            {
                LeaveCity(a);
                a.Ok(CmdCode.SCENE_MAP_LEAVE);
            });
            On<C2SMapMove>(CmdCode.SCENE_MAP_MOVE, (a, m) =>
            {
                if (m.point != null)
                {
                    a.X = m.point.x;
                    a.Y = m.point.y;
                    PlayerChanged(a, new ScenePlayer { playerId = a.Id, gx = a.X, gy = a.Y });
                }
                a.Ok(CmdCode.SCENE_MAP_MOVE);
            });
            On<C2STeamInvite>(CmdCode.SCENE_TEAM_INVITE, (a, m) =>
            {
                Account other = ByGuild(m.playerId);
                if (other == null || other == a || other.Session == null)
                    a.Fail(CmdCode.SCENE_TEAM_INVITE, "对方不在线");
                else if (other.Team != null)
                    a.Fail(CmdCode.SCENE_TEAM_INVITE, "对方已有队伍");
                else if (a.Team != null && a.Team.Captain != a)
                    a.Fail(CmdCode.SCENE_TEAM_INVITE, "只有队长可以邀请");
                else
                {
                    Ask(other, a.Name + " 邀请你加入队伍", yes =>
                    {
                        if (yes)
                            JoinTeam(a, other);
                    });
                    a.Ok(CmdCode.SCENE_TEAM_INVITE);
                }
            });
            OnCaptain<C2STeamRemoveMember>(CmdCode.SCENE_TEAM_REMOVE_MEMBER, m => m.playerId, (a, member) =>
            {
                LeaveTeam(member, TeamDisbandType.Kick);
            });
            OnCaptain<C2STeamChangeCaptain>(CmdCode.SCENE_TEAM_CHENAGE_CAPTAIN, m => m.playerId, (a, member) =>
            {
                a.Team.Captain = member;
                CaptainChanged(a.Team);
            });
            On<C2STeamExit>(CmdCode.SCENE_TEAM_EXIT, (a, m) =>
            {
                LeaveTeam(a, TeamDisbandType.Disband);
                a.Ok(CmdCode.SCENE_TEAM_EXIT);
            });
            On<C2SBoxOption>(CmdCode.GAME_PUSH_MEASSAGE_BOX, (a, m) =>
            {
                Box box;
                if (!mBoxes.TryGetValue(m.messageId, out box) || box.To != a)
                {
                    a.Fail(CmdCode.GAME_PUSH_MEASSAGE_BOX, "没有这个消息");
                    return;
                }
                mBoxes.Remove(m.messageId);
                box.Answer(m.option == 0);
                a.Ok(CmdCode.GAME_PUSH_MEASSAGE_BOX);
            });
        }

        /// <summary>
        /// A captain's request about a member of its team (another player).
        /// </summary>
        void OnCaptain<T>(CmdCode iCmd, Func<T, long> iPlayerId, Action<Account, Account> iHandler)
        {
            On<T>(iCmd, (a, m) =>
            {
                Account member = a.Team == null ? null : a.Team.Members.Find(o => o.Id == iPlayerId(m));
                if (a.Team == null || a.Team.Captain != a || member == null || member == a)
                {
                    a.Fail(iCmd, "只有队长可以操作队员");
                    return;
                }
                iHandler(a, member);
                a.Ok(iCmd);
            });
        }

        void Ask(Account iTo, string iContent, Action<bool> iAnswer)
        {
            int id = mNextBoxId++;
            mBoxes[id] = new Box { To = iTo, Answer = iAnswer };
            iTo.Send(CmdCode.GAME_PUSH_MEASSAGE_BOX, new S2CMessageBox { id = id, content = iContent, options = { "同意", "拒绝" } });
        }

        /// <summary>
        /// What the city mates see of a change of the player (position, stall).
        /// </summary>
        void PlayerChanged(Account iAccount, ScenePlayer iChange)
        {
            S2CMapNoticePlayerChange change = new S2CMapNoticePlayerChange { players = { iChange } };
            foreach (Account mate in CityMates(iAccount))
                mate.Send(CmdCode.SCENE_NOTICE_PLAYER_STATUS_CHANGE, change);
            if (iChange.status != -1 && iAccount.MapId >= 0)    // a change of state (stall) in the city is the player's own to know too
                iAccount.Send(CmdCode.SCENE_NOTICE_PLAYER_STATUS_CHANGE, change);
        }

        /// <summary>
        /// A change of the player's state (stall, team) for its city mates and itself.
        /// </summary>
        void StateChanged(Account iAccount)
        {
            PlayerChanged(iAccount, new ScenePlayer { playerId = iAccount.Id, status = iAccount.Status,
                shopName = iAccount.Stall == null ? string.Empty : iAccount.Stall.Name });
        }

        void LeaveCity(Account iAccount)
        {
            if (iAccount.MapId < 0)
                return;
            S2CMapNoticePlayerOut notice = new S2CMapNoticePlayerOut { playerId = iAccount.Id };
            foreach (Account mate in CityMates(iAccount))
                mate.Send(CmdCode.SCENE_MAP_NOTICE_PLAYER_OUT, notice);
            iAccount.MapId = -1;
        }

        /// <summary>
        /// The invited player joins the inviter's team, which is made now if the inviter has none.
        /// </summary>
        void JoinTeam(Account iInviter, Account iJoiner)
        {
            if (iInviter.Session == null || iJoiner.Team != null || iInviter.Team != null && iInviter.Team.Captain != iInviter)
                return;
            Team team = iInviter.Team;
            bool created = team == null;
            if (created)
            {
                iInviter.Team = team = new Team { Captain = iInviter, Members = { iInviter } };
            }
            if (team.Members.Count >= SceneCity.TEAM_MEMBER_COUNT)
                return;
            team.Members.Add(iJoiner);
            iJoiner.Team = team;
            foreach (Account member in created ? team.Members : new List<Account> { iJoiner })
                StateChanged(member);
            S2CTeamUpdateAll all = new S2CTeamUpdateAll { myTeam = team.ToProto() };
            S2CTeamPlayerIn playerIn = new S2CTeamPlayerIn { player = iJoiner.ScenePlayer() };
            foreach (Account member in team.Members)
            {
                if (created || member == iJoiner)
                    member.Send(CmdCode.SCENE_TEAM_NOTICE_CREATE, all);
                else
                    member.Send(CmdCode.SCENE_TEAM_NOTICE_PLAYER_IN, playerIn);
            }
        }

        /// <summary>
        /// A player leaves its team (by itself or kicked); a team of one is disbanded, a team without its
        /// captain gets the next member as captain.
        /// </summary>
        void LeaveTeam(Account iAccount, TeamDisbandType iType)
        {
            Team team = iAccount.Team;
            if (team == null)
                return;
            team.Members.Remove(iAccount);
            iAccount.Team = null;
            iAccount.Send(CmdCode.SCENE_TEAM_NOTICE_DISBAND, new S2CTeamDisband { type = (int)iType });
            StateChanged(iAccount);
            if (team.Members.Count <= 1)
            {
                foreach (Account member in team.Members)
                {
                    member.Team = null;
                    member.Send(CmdCode.SCENE_TEAM_NOTICE_DISBAND, new S2CTeamDisband { type = (int)TeamDisbandType.Disband });
                    StateChanged(member);
                }
                team.Members.Clear();
                return;
            }
            S2CTeamPlayerOut playerOut = new S2CTeamPlayerOut { playerId = iAccount.Id };
            foreach (Account member in team.Members)
                member.Send(CmdCode.SCENE_TEAM_NOTICE_PLAYER_OUT, playerOut);
            if (team.Captain == iAccount)
            {
                team.Captain = team.Members[0];
                CaptainChanged(team);
            }
        }

        void CaptainChanged(Team iTeam)
        {
            S2CTeamUpdateCaptain captain = new S2CTeamUpdateCaptain { playerId = iTeam.Captain.Id };
            foreach (Account member in iTeam.Members)
                member.Send(CmdCode.SCENE_TEAM_CHENAGE_CAPTAIN, captain);
        }
    }
}
