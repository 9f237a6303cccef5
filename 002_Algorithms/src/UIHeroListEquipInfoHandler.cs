/*
 * Detail panel for a single item inside the equipment popup. DoStart shows the panel, binds the
 * equip button to the given item, and writes the item's story, name, combat value, info, price,
 * grade and icons. Pressing equip passes the item up to the parent UIHeroListEquipHandler, which
 * sends the request and closes the popup.
 */
using UnityEngine;

/// <summary>
/// 武将装备弹窗详情Handler
/// </summary>
public class UIHeroListEquipInfoHandler : UIHandler
{
    //关闭按钮
    public BoxCollider btnClose;
    //图标底图
    public GameObject panelIcon;
    //图标
    public UISprite sprItemIcon;
    //图片文字处理
    public UISprite sprItemValue;
    //装备按钮
    public BoxCollider btnEqiup;
    //故事描述
    public UILabel labStory;
    //名字
    public UILabel labName;
    //战力
    public UILabel labCombat;
    //描述
    public UILabel labInfo;
    //出售价格
    public UILabel labPrice;
    //品质
    public UISprite sprGrade;

    public override void CheckUIObject()
    {
        if (!panelIcon)
        {
            LogNullField(this, "panelIcon");
        }

        if (!sprItemIcon)
        {
            LogNullField(this, "sprItemIcon");
        }

        if (!sprItemValue)
        {
            LogNullField(this, "sprItemValue");
        }

        if (!btnEqiup)
        {
            LogNullField(this, "btnEqiup");
        }

        if (!labStory)
        {
            LogNullField(this, "labStory");
        }

        if (!labName)
        {
            LogNullField(this, "labName");
        }

        if (!labCombat)
        {
            LogNullField(this, "labCombat");
        }

        if (!labInfo)
        {
            LogNullField(this, "labInfo");
        }

        if (!labPrice)
        {
            LogNullField(this, "labPrice");
        }

        if (!sprGrade)
        {
            LogNullField(this, "sprGrade");
        }
    }

    private void Awake()
    {
        // Close is bound once in Awake because it does not depend on the item; the equip button is
        // bound again on every DoStart.
        SetOnClick(btnClose, () => { gameObject.SetActive(false); });
    }

    public void DoStart(ActorItem item)
    {
        gameObject.SetActive(true);
        // The lambda captures the item from this call, so the button acts on the item shown most
        // recently.
        SetOnClick(btnEqiup, () => { OnClickEquip(item); });
        UpdateInfo(item);
    }

    private void UpdateInfo(ActorItem item)
    {
        SetText(labStory, item.GetDesc());
        SetText(labName, item.GetName());
        // Numbers are turned into strings by concatenating them with an empty string.
        SetText(labCombat, item.GetFightValue() + string.Empty);
        SetText(labInfo, item.GetInfo());
        SetText(labPrice, item.GetPrice() + string.Empty);
        SetTexture(sprGrade, item.GetGradeSpriteID());
        SetTexture(sprItemIcon, item.GetBagIcon());
        SetTexture(sprItemValue, item.GetBagIconBgSpriteID());
    }

    public void OnClickEquip(ActorItem item)
    {
        // Finds the enclosing equipment popup, so this panel must sit under a
        // UIHeroListEquipHandler.
        var parentHandler = GetParentHandler<UIHeroListEquipHandler>();
        parentHandler.NotifyItemEquip(item);
    }
}
