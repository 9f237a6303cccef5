/*
 * Pairs heroes with slot GameObjects by high asset ID and hands them to UpdateGameObjects; its
 * callback notifies the caller, then plays the animation group, and when that finishes each slot
 * gets a randomly playing, disabled HeroDisplayAnimationCtrl before onAnimFinish runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIBattleNewHero3DHandler : UIHandler
{
    public UIAnimationGroup anim;
    public List<GameObject> goHero;

    public Action onAnimFinish;

	public void DisplayHero( List<GameHero> iHeros, Action iOnFinish )
	{
		Dictionary<int, GameObject> dict = new Dictionary<int, GameObject>();

		// Pairs by index up to the shorter list, so extra heroes or slots are skipped.
		for( int i = 0; i < iHeros.Count && i < goHero.Count; i ++ )
		{
            // Add throws if two heroes resolve to the same highAssetID.
            dict.Add(Singleton<RoleVisualManager>.Instance.Get(iHeros[i].GetModelID()).highAssetID, goHero[i]);
		}

        Action<Dictionary<int, GameObject>> _callback = (Dictionary<int, GameObject> _iDict) =>
        {
            if (iOnFinish != null)
            {
                iOnFinish();
            }

            anim.onFinish += () =>
            {
                foreach (KeyValuePair<int, GameObject> kv in _iDict)
                {
                    var displayCtrl = kv.Value.AddComponent<HeroDisplayAnimationCtrl>();
                    displayCtrl.RandomPlayAnimation();
                    displayCtrl.enabled = false;
                }

                if (onAnimFinish != null)
                {
                    onAnimFinish();
                }
            };
            anim.PlayForward();
        };

        UpdateGameObjects(dict, _callback);
	}
}
