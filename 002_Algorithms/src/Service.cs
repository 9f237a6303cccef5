/// <summary>
/// 网络服务
/// </summary>
public class Service
{
    //关闭网络连接
    public void Close()
    {
        CNetManager.Close();
    }
}
