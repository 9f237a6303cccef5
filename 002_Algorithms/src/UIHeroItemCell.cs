/*
 * Shows an item cell, and when a base item is given compares the two: up or down arrows by fight
 * value, and an equip mark when both are the same item.
 */
using UnityEngine;

public class UIHeroItemCell : UIHandler
{
    public BoxCollider btnEquip;
    public UISprite sprIcon;
    public UISprite sprValue;
    public UILabel labName;

    public UISprite sprUp;
    public UISprite sprDown;

    public UISprite sprEquip;

    public override void CheckUIObject()
    {
        if (!btnEquip) LogNullField(this, "btnEquip");
        if (!sprIcon) LogNullField(this, "sprIcon");
        if (!sprValue) LogNullField(this, "sprValue");
    }

    public void UpdateCell(ActorItem item, ActorItem baseItem=null)
    {
        SetTexture(sprIcon, item.GetBagIcon());
        SetTexture(sprValue, item.GetBagIconBgSpriteID());
        SetText(labName, item.GetName());

        // Without a base item there is nothing to compare, so all three markers are hidden.
        if (baseItem == null)
        {
            sprUp.gameObject.SetActive(false);
            sprDown.gameObject.SetActive(false);
            sprEquip.gameObject.SetActive(false);
        }
        else
        {
            // Equal fight values show neither arrow. For example, 120 against 100 shows only the
            // up arrow, and 100 against 100 shows none.
            sprUp.gameObject.SetActive(item.GetFightValue() > baseItem.GetFightValue());
            sprDown.gameObject.SetActive(item.GetFightValue() < baseItem.GetFightValue());
            // Same IndexID means the cell shows the item already equipped.
            sprEquip.gameObject.SetActive(item.IndexID == baseItem.IndexID);
        }
    }
}
