/*
 * Main raid screen. On start it subscribes to RaidListResult, wires the close and reward-tip
 * handlers, hides the info panel, table and item dialog, and requests the raid list. When the list
 * arrives, the table is rebuilt and every cell's onActive is pointed at the info panel's Display,
 * so selecting a cell shows that raid. OnDestroy removes the subscription.
 */
using UnityEngine;
using System.Collections.Generic;
[AddComponentMenu("UIHandler/任務關卡/UIRaidMainHandler (主畫面)")]
/// <summary>
/// UIRaidMainHandler // 任務關卡/主畫面。
/// </summary>
public class UIRaidMainHandler : UIHandler
{
    public Collider btnClose;

    public UIItemInfoDialogHandler handlerItemInfo;

    public UIRaidTableHandle handleRaidTable = new UIRaidTableHandle();
    public UIRaidInfoHandle handleRaidInfo = new UIRaidInfoHandle();

    protected override bool DoStart()
    {
        if (base.DoStart()) return true;

        Singleton<MsgHandler>.Instance.RaidListResult += DisplayRaidList;

        SetOnClick(btnClose, new System.Action(BackToPreView));

        handleRaidInfo.onClickReward = OnClickReward;
        handleRaidInfo.Disable();
        // The battle button calls the info handle's own OnClickBattle, which acts on whichever
        // raid that handle has cached.
        handleRaidInfo.onClickBattle = handleRaidInfo.OnClickBattle;

        handlerItemInfo.State = UIItemInfoDialogHandler.eState.RaidReward;
        // Cancel in the item dialog simply hides it.
        handlerItemInfo.OnClickBtnCancel = handlerItemInfo.Disable;
        handlerItemInfo.Disable();

        handleRaidTable.Disable();

        // 取得任務列表
        CClientSendMessage.SendGetRaidList();

        return false;
    }

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.RaidListResult -= DisplayRaidList;
    }

    void DisplayRaidList(List<Raid> iRaidList)
    {
        // 顯示列表
        handleRaidTable.Display(iRaidList);

        if (iRaidList.Count > 0)
        {
            // The cell's onActive setter binds only when its toggle has no onChange entries yet.
            // Assigning it on every new list therefore does not stack handlers.
            foreach (KeyValuePair<e_type_RaidDifficulty, UIRaidScrollGridHandler> _grid in handleRaidTable.GridList)
            {
                foreach (KeyValuePair<Raid, UIRaidScrollCellHandler> _cell in _grid.Value.CellList)
                {
                    _cell.Value.onActive = handleRaidInfo.Display;
                }
            }
        }
    }

    void OnClickReward(ItemIconAdapter iItem)
    {
        // Tip 說明。
        handlerItemInfo.Display(iItem.actorItem);
    }
}
