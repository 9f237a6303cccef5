/*
 * Dialog that shows the elite needed and the power text for one godhood level of a hero. It is
 * opened by UIHeroGodhoodMainHandler.showNext and closed by its own button.
 */
using UnityEngine;

public class UIHeroGodhoodPrayerHandler : UIHandler {

    public BoxCollider btnClose;

    public UILabel labEliteValue;
    public UILabel labPowerValue;
    public UILabel labPowerValuePlus;



    // Use this for initialization
    void Start()
    {
        SetOnClick(btnClose, new System.Action(Disable));

        Disable();
    }



    public void Display(GameHero iHero, int lv)
    {
        // Both values come from the hero for the requested level lv, not for its current level.
        SetText(labEliteValue, iHero.GetGodhoodNeedEliteByLevel(lv));
        SetText(labPowerValue, iHero.GetGodhoodPowerTextByLevel(lv));
        gameObject.SetActive(true);

    }
}
