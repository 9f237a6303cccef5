/*
 * Root of the hero screen. Start wires the back button, shows the hero info panel, hides the
 * equipment popup and its detail panel, then starts and fills the info panel. Update and OnDestroy
 * forward to the child panels, and the back button returns to the previous view.
 */
using UnityEngine;

/// <summary>
/// 武将详情界面
/// </summary>
public class UIHeroListHandler : UIHandler
{
    /// <summary>
    /// 按钮返回
    /// </summary>
    public BoxCollider btnClose;
    /// <summary>
    /// 武将详情
    /// </summary>
    public UIHeroListInfoHandler panelHeroList;
    /// <summary>
    /// 武将详情装备界面
    /// </summary>
    public UIHeroListEquipHandler panelEquip;

    public override void CheckUIObject()
    {
        if (!btnClose)
        {
            LogNullField(this, "btnClose");
        }

        if (!panelHeroList)
        {
            LogNullField(this, "panelHeroList");
        }

        if (!panelEquip)
        {
            LogNullField(this, "panelEquip");
        }
    }

    void Start()
    {
        SetOnClick(btnClose, () => OnClickClose());
        panelHeroList.gameObject.SetActive(true);
        panelEquip.gameObject.SetActive(false);
        // The popup's DoStart never touches its detail panel, so the panel is hidden here to make
        // it start closed.
        panelEquip.PanelItemInfo.gameObject.SetActive(false);
        panelHeroList.DoStart();
        UpdateAll();

    }

    void Update()
    {
        panelHeroList.DoUpdate();
        panelEquip.DoUpdate();
    }

    void OnDestroy()
    {
        panelHeroList.DoDestroy();
    }

    private void UpdateAll()
    {
        panelHeroList.UpdateAll();
    }

    private void OnClickClose()
    {
        BackToPreView();
    }
}
