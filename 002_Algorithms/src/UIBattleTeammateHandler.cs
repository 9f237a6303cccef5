/*
 * Shows one teammate's name, job icon and HP. SetGameActor hides the panel when given null;
 * otherwise it fills the name, sets the job icon for a GameHero and shows the panel. Panels start
 * hidden in Awake, and Update polls the actor's HP every frame.
 */
using System;
using UnityEngine;

public class UIBattleTeammateHandler : UIHandler
{
    public UILabel name;
    public UISlider hp;
    public UILabel hpText;
    public UISprite jobIcon;

    private GameActor mGameActor;


    #region HP

    private int currentHP
    {
        get
        {
            return mGameActor == null ? 0 : mGameActor.CurHP;
        }
    }

    private int maxHP
    {
        get
        {
            return mGameActor == null ? 0 : mGameActor.MaxHP;
        } 
    }

    #endregion

    /// <summary>
    /// A null actor hides the panel and keeps the previous mGameActor.
    /// </summary>
    public void SetGameActor(GameActor iGameActor)
    {
        if (iGameActor == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
            
        mGameActor = iGameActor;

        name.text = mGameActor.GetName();
        if (mGameActor is GameHero)
        {
            SetTexture(jobIcon, (mGameActor as GameHero).GetJobSpriteID());
        }
        
        this.gameObject.SetActive(true);
	}

    private void Awake()
    {
        this.gameObject.SetActive(false);
    }

	/// <summary>
	/// For example, 0 or negative HP hides the slider and shows "0", while 300 of 1200 sets it to
	/// 0.25.
	/// </summary>
	private void Update ()
    {
        int finalCurrentHP = Math.Max(0, currentHP);
        if (finalCurrentHP == 0)
        {
            SetGameObjectActive(hp.gameObject, false);
        }
        else
        {
            SetGameObjectActive(hp.gameObject, true);
            hp.value = (float)finalCurrentHP / (float)maxHP;
        }

        hpText.text = finalCurrentHP.ToString();
    }

    /// <summary>
    /// Skips null objects, and calls SetActive only when the state actually changes.
    /// </summary>
    void SetGameObjectActive(GameObject iObject, bool iActive)
    {
        if (iObject == null)
        {
            return;
        }
        if (iObject.activeSelf != iActive)
        {
            iObject.SetActive(iActive);
        }
    }
}
