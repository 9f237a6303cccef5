/// <summary>
/// ServerInfo UI扩展.
/// </summary>
public static class ServerInfoUIExtension
{
    //状态在流量颜色、图标表中的下标
    static int GetFlowIndex(ServerInfo INFO)
    {
        // A null info is treated as raw status 0.
        int status = INFO == null ? 0 : (int)INFO.Status;
        if (status >= (int)e_type_serverStatus.server_status_maintenance)
        {
            // Statuses from maintenance upward shift down by maintenance − free − 1, so
            // maintenance lands right after free and later statuses follow it. For example, if
            // free were 4 and maintenance 10, maintenance becomes 5 and the status after it 6.
            // Statuses below maintenance keep their own value.
            status -= (int)e_type_serverStatus.server_status_maintenance - (int)e_type_serverStatus.server_status_free - 1;
        }
        return status;
    }

    /// <summary>
    /// ServerInfo扩展: 获取带颜色的状态文字.
    /// </summary>
    public static string GetStatusTextWithColor(this ServerInfo INFO)
    {
        string text = string.Empty;
        // A null info is handled as server_status_none. That status and any unlisted one leave the
        // text empty, but the empty text is still wrapped with a color.
        switch (INFO == null ? e_type_serverStatus.server_status_none : INFO.Status)
        {
            case e_type_serverStatus.server_status_full: text = Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Full); break;
            case e_type_serverStatus.server_status_busy: text = Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Busy); break;
            case e_type_serverStatus.server_status_idle: text = Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Idle); break;
            case e_type_serverStatus.server_status_free: text = Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Free); break;
            case e_type_serverStatus.server_status_maintenance: text = Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Maintenance); break;
            case e_type_serverStatus.server_status_test: text = Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Test); break;
            case e_type_serverStatus.server_status_test_super: text = Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Test_Super); break;
        }
        // The color uses the same flow index as GetBtnSpriteID, so the status text color and the
        // button icon are picked from matching table positions.
        return Utility.makeColorString(text, Singleton<GameColor>.Instance.GetFlowTextColor(GetFlowIndex(INFO)));
    }

    /// <summary>
    /// ServerInfo扩展: 获取按钮图标资源ID.
    /// </summary>
    public static int GetBtnSpriteID(this ServerInfo INFO)
    {
        return Singleton<GameSprite>.Instance.GetFlowBtnSpriteID(GetFlowIndex(INFO));
    }
}
