/*
 * Writes and reads one binary save file: guild data first, then task data, through the same
 * stream. LoadGame must read in the order SaveGame wrote, so any new section has to go at the same
 * position in both.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// 单机存档(帮会和关卡进度), 放在Application.persistentDataPath下
/// </summary>
public class SaveLoad : Singleton<SaveLoad>
{
    private const string SAVE_FILE = "save.dat";

    private string SavePath
    {
        get { return Path.Combine(Application.persistentDataPath, SAVE_FILE); }
    }

    public bool IsHasRecord()
    {
        return File.Exists(SavePath);
    }

    public void SaveGame()
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        // File.Create truncates an existing save, so each SaveGame replaces the whole file.
        using (BinaryWriter writer = new BinaryWriter(File.Create(SavePath)))
        {
            Singleton<ServerGuildManager>.Instance.ToBytes(writer);
            Singleton<ServerTaskManager>.Instance.ToBytes(writer);
        }
    }

    public void LoadGame()
    {
        if (!IsHasRecord())
        {
            Debug.LogError("SaveLoad.LoadGame() no record at " + SavePath);
            return;
        }
        using (BinaryReader reader = new BinaryReader(File.OpenRead(SavePath)))
        {
            Singleton<ServerGuildManager>.Instance.FromBytes(reader);
            Singleton<ServerTaskManager>.Instance.FromBytes(reader);
        }
    }
}
