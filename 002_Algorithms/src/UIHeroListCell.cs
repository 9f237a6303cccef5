/*
 * Fills one entry of the hero list from a GameHero: the captain label and portrait, the advance
 * marker, the icon, and the grade colour of the level background in both its normal and selected
 * form. CheckUIObject only logs inspector references that were not assigned, and UpdateCell
 * assumes all of them are set.
 */
using UnityEngine;

/// <summary>
/// 武将列表面板Cell
/// </summary>
public class UIHeroListCell : UIHandler
{
    //主按钮
    public BoxCollider btnCell;
    //选中显示Cell
    public GameObject panelCell;
    //队长文字
    public UILabel labCaptain;
    //进阶显示
    public GameObject panelAdvanced;
    //图标
    public UISprite sprIcon;
    //图标等级背景
    public UISprite sprValue;
    //图标等级背景选中
    public UISprite sprValueActive;
    //队长头像
    public UISprite sprCaptain;

    public override void CheckUIObject()
    {
        if (!btnCell)
        {
            LogNullField(this, "btnCell");
        }

        if (!panelCell)
        {
            LogNullField(this, "panelCell");
        }

        if (!labCaptain)
        {
            LogNullField(this, "labCaptain");
        }

        if (!panelAdvanced)
        {
            LogNullField(this, "panelAdvanced");
        }

        if (!sprIcon)
        {
            LogNullField(this, "sprIcon");
        }

        if (!sprValue)
        {
            LogNullField(this, "sprValue");
        }

        if (!sprValueActive)
        {
            LogNullField(this, "sprValueActive");
        }

        if (!sprCaptain)
        {
            LogNullField(this, "sprCaptain");
        }
    }

    public void UpdateCell(GameHero hero)
    {
        // The label and the portrait use the same IsCaptain test, so they always show or hide
        // together.
        labCaptain.gameObject.SetActive(hero.IsCaptain());
        sprCaptain.gameObject.SetActive(hero.IsCaptain());
        panelAdvanced.SetActive(hero.IsCanAdvanced());
        SetTexture(sprIcon, hero.GetIcon());
        // Both backgrounds get the same grade colour, so the cell keeps its grade tint whether or
        // not it is drawn as selected.
        SetColor(sprValue, hero.GetGradeSpriteColor());
        SetColor(sprValueActive, hero.GetGradeSpriteColor());
    }
}
