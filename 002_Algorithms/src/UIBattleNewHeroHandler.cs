/*
 * Runs the new-hero reveal screen. DoStart sets the continue prompt, binds the background click to
 * OnClose and loads two assets by ID. The prefab asset becomes the 3D display for the non-captain
 * battle heroes, and the audio asset becomes the BGM. The main camera is turned off once the 3D
 * models are ready. The background collider, and with it closing by click or any key, is enabled
 * only when the reveal animation finishes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIBattleNewHeroHandler : UIHandler
{
    public Collider btnBg;
    public UILabel labContinue;
    public List<UIBattleNewHeroInfoHandle> handleHeroInfo;

    InputHendlerAnykey mInputHendlerAnykey = new InputHendlerAnykey();
    /// <summary>
    /// If the base DoStart returns true, this returns true at once and none of the setup below
    /// runs.
    /// </summary>
    protected override bool DoStart()
    {
        if (base.DoStart())
        {
            return true;
        }

        SetText(labContinue, SettingManager.IsGamepadGuide ? eGameText.PushAnyKey : eGameText.Continued);
        SetOnClick(btnBg, OnClose, eEventDelegateType.Delegate, false);
        // The collider stays off until OnAnimFinish, so the screen cannot be closed during the
        // reveal.
        btnBg.enabled = false;
        Load3DAsset();
        return false;
    }

    void OnClose()
    {
        SwitchView(Singleton<UIManager>.Instance.HOME_VIEW);
        SoundManager.Instance.StopBGM(2f);
    }

    void Load3DAsset()
    {
        int[] array = new int[2] { 2300040,7100186};
        // The callback handles assets by ID in the switch below; null objects and unmatched IDs
        // are ignored.
        AssetManager.BatchObjectCallback callback = (int _iAssetID, UnityEngine.Object _iNewGO, object _iCallbackData, bool _iIsFinish) =>
        {
            if (_iNewGO != null)
            {
                switch (_iAssetID)
                {
                    case 2300040:
                        GameObject go = UnityEngine.Object.Instantiate(_iNewGO) as GameObject;
                        UIBattleNewHero3DHandler new3DDisplay = go.GetComponent<UIBattleNewHero3DHandler>();
                        List<GameHero> _heroList = new List<GameHero>();

                        GameHero[] heros = GameWorld.MyGuild.GetBattleHeroArray();
                        foreach (GameHero hero in heros)
                        {
                             // Captains and empty slots are skipped. The same list feeds both the
                             // 3D slots and the info panels, so index i refers to the same hero in
                             // both.
                             if (hero != null && !hero.IsCaptain())
                             {
                                 _heroList.Add(hero);
                             }
                        }

                        new3DDisplay.onAnimFinish = OnAnimFinish;
                        new3DDisplay.DisplayHero(_heroList,OnLoad3DAssetFinish);
                        DisplayHeroInfo(_heroList);

                        break;
                    case 7100186:
                        AudioClip _iNewClip = _iNewGO as AudioClip;

                        if (_iNewClip != null)
                        {
                            SoundManager.Instance.PlayBGM(_iNewClip, 2f);
                        }
                        break;
                }
            }
        };
        Singleton<AssetManager>.Instance.LoadObject(array, callback, null);
    }

    void OnLoad3DAssetFinish()
    {
        Camera.main.enabled = false;
    }

    void OnAnimFinish()
    {
        btnBg.enabled = true;
    }

    void DisplayHeroInfo(List<GameHero> iHeros)
    {
        for (int i = 0; i < iHeros.Count && i < handleHeroInfo.Count; i++)
        {
            handleHeroInfo[i].Display(iHeros[i]);
        }
    }

    /// <summary>
    /// Any key sends the same OnClick message as a tap on the background, but only after the
    /// collider has been enabled.
    /// </summary>
    void Update()
    {
        if (mInputHendlerAnykey.KeyDown())
        {
            if (btnBg.enabled)
            {
                btnBg.gameObject.SendMessage("OnClick");               
            }
          
        }
    }

}
