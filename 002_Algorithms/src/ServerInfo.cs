/*
 * Holds one server area's id, name, address, port, status and tag, copied field by field from a
 * network AreaInfo by updateData. Until that call, the strings are empty and the numbers zero.
 */
using Proto_JavaNet;

/// <summary>
/// 游戏服务器（区）信息
/// </summary>
public class ServerInfo
{
    private int serverID;
    private string name = string.Empty;
    private string ip = string.Empty;
    private int port;
    private e_type_serverStatus status;
    private int tag;

    public void updateData(AreaInfo data)
    {
        serverID = data.id;
        name = data.name;
        ip = data.areaIp;
        port = data.areaPort;
        status = (e_type_serverStatus)data.status;
        tag = data.tag;
    }

    public int ServerID { get { return serverID; } }
    public string Name { get { return name; } }
    public string IP { get { return ip; } }
    public int Port { get { return port; } }
    public e_type_serverStatus Status { get { return status; } }

    //推荐服务器
    public bool isRecommend
    {
        // Any positive tag counts as recommended. Zero or a negative tag does not.
        get { return tag > 0; }
    }
}
