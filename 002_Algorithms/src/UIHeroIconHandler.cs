/*
 * Shows a single hero's icon and grade colours, and hands the shown hero to a click callback.
 */
using System;
using UnityEngine;

public class UIHeroIconHandler : UIHandler
{
    public BoxCollider btn;
    public UISprite sprHero;
    public UISprite sprFrame;
    public UISprite sprActive;

    private GameHero mCacheHero;

    public Action<GameHero> OnClickDelegate
    {
        set
        {
            // The callback gets mCacheHero as it is at click time, so a later Display changes
            // which hero it receives.
            SetOnClick(btn, () => { value(mCacheHero); });
        }
    }

    public void Display(GameHero iHero)
    {
        // A null hero disables the icon instead of drawing it.
        if (iHero == null)
        {
            Disable();
            return;
        }

        mCacheHero = iHero;

        SetTexture(sprHero, mCacheHero.GetIcon());
        sprFrame.color = mCacheHero.GetGradeSpriteColor();
        // sprActive is optional; the frame is required.
        if (sprActive != null)
            sprActive.color = mCacheHero.GetGradeSpriteColor();

        this.gameObject.SetActive(true);
    }
}
