/*
 * Binds one hero's info panel: Display writes the hero's name and shows the panel, and Disable
 * hides it.
 */
using System;
using UnityEngine;

[Serializable]
public class UIBattleNewHeroInfoHandle
{
    public GameObject go;
    public UILabel labName;
    public UILabel labDesc;

    public void Disable()
    {
        go.SetActive(false);
    }

    public void Display(GameHero iHero)
    {
        Utility.setUILabelText(labName, iHero.GetName());
        go.SetActive(true);
    }

}
