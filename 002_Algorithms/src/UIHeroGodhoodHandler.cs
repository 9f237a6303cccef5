/*
 * Shows a hero's progress inside its current godhood level as the fill of a background sprite, and
 * passes the hero to the tip handlers found among its children. Display(GameHero) must run first,
 * because it caches the hero and fills dictTip, which Display(float) then reads.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIHeroGodhoodHandler : UIHandler
{
    private Dictionary<int, UIHeroGodhoodTipHandler> dictTip = new Dictionary<int, UIHeroGodhoodTipHandler>();

    public UISprite sprGodhood;
    public UISprite sprGodhoodBg;

    public System.Action<int> OnClickInfo
    {
        get ; set ;
    }

    private GameHero mCacheHero;

    public void Display(GameHero iHero)
    {
        mCacheHero = iHero;
        
        int tmpCurLvElite;
        // Above level 1, the elite total of the previous level is subtracted, so only progress
        // inside this level counts.
        if (mCacheHero.GodhoodLevel == 1)
        {
            tmpCurLvElite = mCacheHero.GodhoodElite;
        }
        else
        {
            tmpCurLvElite = mCacheHero.GodhoodElite - mCacheHero.GetGodhoodEliteByLevel(mCacheHero.GodhoodLevel-1);
        }
        // Example: 30 earned and 70 still needed gives 30/100 = 0.3.
        sprGodhoodBg.fillAmount = (tmpCurLvElite) / (float)(tmpCurLvElite + mCacheHero.GetGodhoodNeedEliteByLevel(mCacheHero.GodhoodLevel));
        GemColle();

        foreach (var tPair in dictTip)
        {
            tPair.Value.OnClickInfo = OnClickInfo;
            tPair.Value.Display(mCacheHero);
        }
    }

    public void Display(float EliteAdd)
    {
        int NowElite;
        if(mCacheHero.GodhoodLevel==1)
        {
            NowElite = mCacheHero.GodhoodElite;
        }
        else
        {
            NowElite = mCacheHero.GodhoodElite - mCacheHero.GetGodhoodEliteByLevel(mCacheHero.GodhoodLevel-1);
        }
        // Example: 30 earned, 70 needed and 20 added gives 50/100 = 0.5.
        sprGodhoodBg.fillAmount = (NowElite + EliteAdd) / (NowElite + mCacheHero.GetGodhoodNeedEliteByLevel(mCacheHero.GodhoodLevel));
        SetText(dictTip[mCacheHero.GodhoodLevel].labCurNum, mCacheHero.GodhoodElite + EliteAdd);
    }

    private void GemColle()
    {
        UIHeroGodhoodTipHandler[] gem = gameObject.GetComponentsInChildren<UIHeroGodhoodTipHandler>(true);
        for (int i = 0; i < gem.Length; i++)
        {
            // Keys start at 1 in child order, so they line up with levels; inactive children count
            // too.
            dictTip[i + 1] = gem[i];
        }

    }
}
