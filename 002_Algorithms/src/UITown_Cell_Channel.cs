/*
 * Shows a channel line's name and status text. Clicking asks the server to enter the current city
 * on that line, unless the player is already on it.
 */
using UnityEngine;

/// <summary>
/// 城鎮分線列表的一格：分線名稱與狀態，點擊切換到該分線
/// </summary>
public class UITown_Cell_Channel : UIDisplayHandler<SceneLine>
{
    public Collider btnChannel;
    public UILabel labName;
    public UILabel labStatus;

    private SceneLine mLine;

    public override void Display(SceneLine iCell)
    {
        mLine = iCell;
        SetText(labName, mLine.name);
        SetText(labStatus, GetStatusText(mLine.state));
        SetOnClick(btnChannel, OnClickChannel);
    }

    private void OnClickChannel()
    {
        // Clicking the line the player is already on sends nothing.
        if (mLine.id == SceneCity.scene_city.LineID)
            return;
        CClientSendMessage.SendEnterCity(SceneCity.scene_city.CityID, mLine.id, SceneMapType.NONE);
    }

    private static string GetStatusText(e_type_serverStatus iStatus)
    {
        switch (iStatus)
        {
            case e_type_serverStatus.server_status_full: return Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Full);
            case e_type_serverStatus.server_status_busy: return Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Busy);
            case e_type_serverStatus.server_status_idle: return Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Idle);
            case e_type_serverStatus.server_status_free: return Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Free);
            case e_type_serverStatus.server_status_maintenance: return Singleton<GameText>.Instance.GetText(eGameText.Server_Status_Maintenance);
            // Statuses not listed here leave the label empty.
            default: return string.Empty;
        }
    }
}
