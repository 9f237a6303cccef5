/*
 * Keeps one static registry of sand map points, keyed by ID. Each point looks up its map_sand row
 * when it is constructed. Type falls back to None and DataID to 0 when no row exists.
 * GetListByType filters the registry into a new list on every call.
 */
using System.Collections.Generic;

/// <summary>
/// 世界地图（沙盘）上的点，map_sand表一行 + 服务器下发的是否已开启
/// </summary>
public class SandMapPoint
{
    static List<SandMapPoint> allPointList = new List<SandMapPoint>();

    private int id;
    private bool isMeet;//是否已开启
    private CSVMap_sand tableSand;

    public SandMapPoint(int _id, bool _isMeet)
    {
        id = _id;
        isMeet = _isMeet;
        tableSand = CSVMap_sand.GetMap_sand(_id);
    }

    /// <summary>
    /// A point whose ID is already registered replaces the old entry in place, so list order is
    /// kept and IDs stay unique.
    /// </summary>
    public static void AddSandMapPoint(SandMapPoint point)
    {
        for (int i = 0; i < allPointList.Count; i++)
        {
            if (allPointList[i].ID == point.ID)
            {
                allPointList[i] = point;
                return;
            }
        }
        allPointList.Add(point);
    }

    public static List<SandMapPoint> GetListByType(SandMapPointType type)
    {
        List<SandMapPoint> list = new List<SandMapPoint>();
        for (int i = 0; i < allPointList.Count; i++)
        {
            if (allPointList[i].Type == type)
            {
                list.Add(allPointList[i]);
            }
        }
        return list;
    }

    public int ID
    {
        get { return id; }
    }

    public bool IsMeet
    {
        get { return isMeet; }
    }

    public SandMapPointType Type
    {
        get { return tableSand == null ? SandMapPointType.None : (SandMapPointType)tableSand.type; }
    }

    //传送的目标（城市地图ID等）
    public int DataID
    {
        get { return tableSand == null ? 0 : tableSand.dataid; }
    }
}
