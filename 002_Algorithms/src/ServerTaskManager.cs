/*
 * Keeps raid progress locally. It updates a Raid after a win, decides one-time prompts for rating
 * the app and for granting extra heroes, builds the task-list response sent through LocalServer,
 * and reads and writes every raid's counters in a binary format. DoRaidComplete runs CheckAddAI
 * itself, while CheckJumpAppStoreUIShow is a separate call. Outcomes are signalled through static
 * Raid flags rather than return values.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using Proto_JavaNet;

public class ServerTaskManager : Singleton<ServerTaskManager>
{
    /// <summary>
    /// 是否檢查評分
    /// </summary>
    private bool isCheckJumpAppStoreUI = false;
    /// <summary>
    /// 是否檢查是否需要添加戰友
    /// </summary>
    public bool isCheckAddAI = true;

    public void DoJumpAppStore() {
        Application.OpenURL(Singleton<GameText>.Instance.GetText(eGameText.AppStoreURL));
        // The visit is recorded both in memory and in PlayerPrefs, so CheckJumpAppStoreUIShow
        // stops prompting in this run and in later ones.
        isCheckJumpAppStoreUI = true;
        PlayerPrefs.SetInt("JumpAppStore", 1);
        PlayerPrefs.Save();
    }

    public void CheckJumpAppStoreUIShow(Raid raid) {
        if (isCheckJumpAppStoreUI) {
            return;
        }
        // The saved flag is loaded lazily on the first check. Once it is true, the in-memory field
        // short-circuits every later call.
        isCheckJumpAppStoreUI = PlayerPrefs.GetInt("JumpAppStore", 0) == 1;
        if (isCheckJumpAppStoreUI) {
            return;
        }

        if (raid.RaidID != 19 &&
            raid.RaidID != 22 &&
            raid.RaidID != 25)
        {
            return;
        }

        if (!raid.isComplete) {
            return;
        }

        // Prompts only for a completed raid 19, 22 or 25 whose AllFinishCount is still 0 or 1.
        if (raid.AllFinishCount > 1) {
            return;
        }

        Raid.IsOpenJumpScoreUI = true;
    }

    public void CheckAddAI(Raid raid) {
        if (!isCheckAddAI) {
            return;
        }

        if (raid.RaidID != SettingManager.AddAIMissionID) {
            return;
        }

        if (!raid.isComplete) {
            return;
        }

        // A guild with more than one hero is skipped. Because isCheckAddAI starts true on each
        // run, this guard is also what stops the grant from repeating.
        if (GameWorld.MyGuild.GetAllHeroList().Count > 1) {
            return;
        }

        List<HeroCreateData> list = HeroCreateData.GetHeroCreateList();
        // Returning here leaves isCheckAddAI true, so the grant is tried again on a later
        // completion.
        if (list == null) {
            return;
        }
        GameHero captainHero = GameWorld.MyGuild.CaptainHero;
        for (int i = 0; i < list.Count; i++) {
            HeroCreateData data = list[i];
            // Every listed hero is created and added to the guild, except the one whose HeroId
            // matches the captain's TableID.
            if (captainHero != null && data.HeroId == captainHero.TableID) {
                continue;
            }
            Singleton<ServerGuildManager>.Instance.AddNewHeroToGuild(Singleton<ServerHeroManager>.Instance
                .CreateHero(data.HeroId));
        }
        isCheckAddAI = false;
        Raid.IsNewAIGain = true;
    }

    /// <summary>
    /// 关卡胜利: 完成次数加一, 记下最高分和最高评级
    /// </summary>
    public void DoRaidComplete(Raid raid, int score, e_type_RaidRating rating) {
        raid.CompleteCount++;
        raid.AllFinishCount++;
        raid.Score = Mathf.Max(raid.Score, score);
        // The rating only moves to a greater enum value, so a worse run never lowers it, just as
        // Mathf.Max keeps the best score.
        if (rating > raid.Rating) {
            raid.Rating = rating;
        }
        CheckAddAI(raid);
    }

    public void FromBytes(System.IO.BinaryReader reader) {
        // Format: an Int16 raid count, then five Int32 values per raid in the order id, complete
        // count, all-finish count, score, rating. This matches ToBytes.
        short raid_count = reader.ReadInt16();
        for (int i = 0; i < raid_count; i++) {
            Raid raid = Raid.GetRaidByID(reader.ReadInt32());
            int complete_count = reader.ReadInt32();
            int all_finish_count = reader.ReadInt32();
            int score = reader.ReadInt32();
            int rating = reader.ReadInt32();
            // All five fields are read before the null check, so an unknown raid ID is skipped
            // without shifting the stream for the next record.
            if (raid == null) {
                continue;
            }
            raid.CompleteCount = complete_count;
            raid.AllFinishCount = all_finish_count;
            raid.Score = score;
            raid.Rating = (e_type_RaidRating)rating;
        }
    }

    public void ToBytes(System.IO.BinaryWriter writer) {
        List<Raid> raidList = Raid.GetAllRaidList();
        writer.Write((short)raidList.Count);
        for (int i = 0; i < raidList.Count; i++) {
            Raid raid = raidList[i];
            writer.Write(raid.RaidID);
            writer.Write(raid.CompleteCount);
            writer.Write(raid.AllFinishCount);
            writer.Write(raid.Score);
            writer.Write((int)raid.Rating);
        }
    }

    public void ProcessGetTaskList(int cmdCode, C2STaskList data) {
        S2CTaskList reponse = new S2CTaskList();
        List<Raid> raidList = Raid.GetAllRaidList();
        for (int i = 0; i < raidList.Count; i++) {
            Raid raid = raidList[i];
            if (raid == null) {
                continue;
            }
            CSVMission raidTable = raid.RaidTable;
            // The first condition decides whether the raid appears in the list at all. Conditions
            // two and three only set isCanAccepted.
            if (!raid.CheckCondition(raidTable.show_type1, raidTable.req_data1, raidTable.req_count1)) {
                continue;
            }
            bool isCanAccepted = raid.CheckCondition(raidTable.req_type2, raidTable.req_data2, raidTable.req_count2)
                && raid.CheckCondition(raidTable.req_type3, raidTable.req_data3, raidTable.req_count3);
            TaskObj taskObj = new TaskObj();
            taskObj.pointsid = raid.RaidID;
            taskObj.finishedTimes = raid.CompleteCount;
            taskObj.isCanAccepted = isCanAccepted;
            taskObj.maxPoint = raid.Score;
            taskObj.maxRating = (int)raid.Rating;
            // 累計解鎖次數
            taskObj.allFinishedTimes = raid.AllFinishCount;
            reponse.tasks.Add(taskObj);
        }
        LocalServer.SendResposeToClient(cmdCode, reponse);
    }

    /// <summary>
    /// 根據Raid和戰鬥用時返回評級
    /// </summary>
    /// <param name="raid">Raid.</param>
    /// <param name="battleUseTime">Battle use time.</param>
    public static e_type_RaidRating GetRating(Raid raid, int battleUseTime) {
        e_type_RaidRating rating = e_type_RaidRating.Rating_D;
        if (raid == null) {
            return rating;
        }
        CSVMission raidTable = raid.RaidTable;
        if (raidTable == null)
        {
            return rating;
        }
        // Thresholds are checked from strictest to loosest. With ratings 60, ratinga 90, ratingb
        // 120 and ratingc 150, a time of 100 yields B and 151 yields D. A missing raid or table
        // also yields D.
        if (battleUseTime <= raidTable.ratings) {
            rating = e_type_RaidRating.Rating_S;
        } else if (battleUseTime <= raidTable.ratinga) {
            rating = e_type_RaidRating.Rating_A;
        } else if (battleUseTime <= raidTable.ratingb) {
            rating = e_type_RaidRating.Rating_B;
        } else if (battleUseTime <= raidTable.ratingc) {
            rating = e_type_RaidRating.Rating_C;
        } else {
            rating = e_type_RaidRating.Rating_D;
        }
        return rating;
    }
}
