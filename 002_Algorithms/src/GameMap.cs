/*
 * Loads a map's walkability grid by map number. LoadMap first looks for "map<id>.bytes" among the
 * blobs registered through AddMapData, and only if none is there does it fall back to the
 * TextAsset under mapData in Resources. FromBytes then reads four header ints followed by a grid
 * of width times height bytes. The static blob table is shared with GameMapObjects.LoadMapObjects,
 * so one registration serves both loaders. GetGridValue answers pass or block for a flat cell
 * index.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


public class GameMap
{
    private int mapID;
    private int version;
    private int assertID;
    private int gridWidthCount;
    private int gridHeightCount;
    private byte[] gridData;

    public GameMap(int _mapID)
    {
        mapID = _mapID;
    }

    /// <summary>
    /// Keyed by the full file name including the .bytes suffix. It is static, so entries live for
    /// the whole process and are checked before any Resources lookup.
    /// </summary>
    private static Dictionary<string, byte[]> mapDataHash = new Dictionary<string, byte[]>();
    public static void AddMapData(string name, byte[] data)
    {
        if (mapDataHash.ContainsKey(name))
        {
            // 热加载地图时，uscript可能上传了新版地图 重新添加
            mapDataHash.Remove(name);
        }
        mapDataHash.Add(name, data);
    }
    public static byte[] GetData(string name)
    {
        byte[] data = null;
        // TryGetValue leaves data null for an unknown name, and both loaders treat null as the
        // signal to fall back to Resources.
        mapDataHash.TryGetValue(name, out data);
        return data;
    }

    public byte[] GetMapGridData()
    {
        return gridData;
    }

    public byte GetGridValue(int index)
    {
        // With no grid loaded, every cell counts as passable; an index outside the grid counts as
        // blocked, so positions off the map edge are refused.
        if (gridData == null)
        {
            return (int)GridPass.Yes;
        }

        if (index < 0 || index >= gridData.Length)
        {
            return (int)GridPass.No;
        }

        return gridData[index];        
    }

    public int MapID
	{
        get { return mapID; }
	}

    public int GridWidthCount
    {
        get { return gridWidthCount; }
    }

    public int GridHeightCount
    {
        get { return gridHeightCount; }
    }
    public int AssertID
    {
        get { return assertID; }
    }
    public int GridWidth()
    {
        return 128;
    }

    public int GridHeight()
    {
        return 128;
    }

    public void FromBytes(BinaryReader reader)
    {
        version = reader.ReadInt32();
        assertID = reader.ReadInt32();
        gridWidthCount = reader.ReadInt32();
        gridHeightCount = reader.ReadInt32();

        // The grid is one flat array of width times height bytes, one per cell; for example, 40 by
        // 30 cells reads exactly 1200 bytes after the four header ints.
        int gridDataLength = gridWidthCount * gridHeightCount;
        gridData = new byte[gridDataLength];
        for (int i = 0; i < gridDataLength; i++)
        {
            gridData[i] = reader.ReadByte();
        }
    }
        
    public static GameMap LoadMap(int mapID)
    {
        string strFile = "map" + mapID;
        // Registered data wins over the packaged asset, so a map added at runtime replaces the
        // copy in the build.
        byte[] mapData = GetData( strFile + ".bytes" );
        if ( mapData == null )
        {
            UnityEngine.TextAsset asset = UnityEngine.Resources.Load("mapData/" + strFile) as UnityEngine.TextAsset;
            if (asset == null)
            {
                Debug.LogError("LoadMap asset is null, strFile == " + strFile);
                return null;
            }
            mapData = asset.bytes;
        }
        
        BinaryReader reader = new BinaryReader(new MemoryStream( mapData ) );
        if (reader == null)
        {
            Debug.LogError("LoadMap reader is null, strFile == " + strFile);
            return null;
        }

        GameMap map = new GameMap(mapID);
        map.FromBytes(reader);
        return map;
    }

    enum GridPass
    {
        Yes = 0,        // 可以通过
        No = 1,         // 不可通过
    }
}
