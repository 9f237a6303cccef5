/*
 * Puts the raid info handle into stand-alone mode before the base start logic runs; Display asks
 * the server for the raid list again.
 */
using UnityEngine;

/// <summary>
/// 單機版關卡主畫面(單機版首頁)
/// </summary>
public class UIRaidMainStandAloneHandler : UIRaidMainHandler
{
    /// <summary>
    /// 返回公會時的公會畫面
    /// </summary>
    public GameObject goGuildHome;

    protected override bool DoStart()
    {
        // Set before base.DoStart so the base setup already sees stand-alone mode.
        handleRaidInfo.mode = UIRaidInfoHandle.eMode.StandAlone;
        return base.DoStart();
    }

    /// <summary>
    /// 回到首頁時重新取得關卡列表
    /// </summary>
    public void Display()
    {
        CClientSendMessage.SendGetRaidList();
    }
}
