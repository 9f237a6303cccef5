/*
 * Keeps the login name, password and launch counter in static fields, read from PlayerPrefs when
 * the class is first used. The two instance methods write these fields back and call
 * PlayerPrefs.Save to flush them to storage.
 */
using UnityEngine;

/// <summary>
/// 本地保存的数据（帐号、启动次数），保存在PlayerPrefs
/// </summary>
public class DataManager
{
    private const string KEY_USER_NAME = "UserName";
    private const string KEY_PASSWARD = "Passward";
    private const string KEY_START_COUNT = "GameStartCount";

    public static string UserName = PlayerPrefs.GetString(KEY_USER_NAME, string.Empty);
    public static string Passward = PlayerPrefs.GetString(KEY_PASSWARD, string.Empty);
    public static int GameStartCount = PlayerPrefs.GetInt(KEY_START_COUNT, 0);

    //玩家等级即门派等级
    public static int GamePlayerLevel
    {
        // Without a guild the level reads 0.
        get { return GameWorld.MyGuild == null ? 0 : GameWorld.MyGuild.Level; }
    }

    public void SaveLoginData()
    {
        PlayerPrefs.SetString(KEY_USER_NAME, UserName);
        PlayerPrefs.SetString(KEY_PASSWARD, Passward);
        PlayerPrefs.Save();
    }

    //每次启动游戏时调用
    public void SaveAndIncreaseStartCountData()
    {
        // The count is incremented before it is stored, so the first launch stores 1.
        GameStartCount++;
        PlayerPrefs.SetInt(KEY_START_COUNT, GameStartCount);
        PlayerPrefs.Save();
    }
}
