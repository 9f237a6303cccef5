/// <summary>
/// 当前登录帐号的信息
/// </summary>
public class UserInfo
{
    public string Token = string.Empty;//平台登录令牌
    public long ClientID;//门派ID, 0为还没有门派
    public bool isHasRole;//是否已创建英雄
    public int MaxServerNum;//服务器数量
    public ServerInfo LastSelectServerInfo;//选择的服务器

    public bool isHasGuild
    {
        get { return ClientID > 0; }
    }
}
