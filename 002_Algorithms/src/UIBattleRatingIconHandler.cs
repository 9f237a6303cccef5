/*
 * Shows one raid-rating icon at a time. Awake lists five icons in the order D, C, B, A, S so that
 * the integer value of e_type_RaidRating indexes them, then hides every icon.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIBattleRatingIconHandler : UIHandler
{
    public GameObject RatingA;
    public GameObject RatingB;
    public GameObject RatingC;
    public GameObject RatingD;
    public GameObject RatingE;
    public GameObject RatingS;
    public GameObject Rating2S;
    public GameObject Rating3S;

    List<GameObject> mRangingIcons = new List<GameObject>();

    public override void CheckUIObject(){}

    void Awake()
    {
        mRangingIcons.Add(RatingD);
        mRangingIcons.Add(RatingC);
        mRangingIcons.Add(RatingB);
        mRangingIcons.Add(RatingA);
        mRangingIcons.Add(RatingS);
        DisableAll();
    }

    /// <summary>
    /// Enum value 0 shows RatingD and 3 shows RatingA. Values of 5 and above are logged and
    /// ignored. This turns one icon on without hiding the others, so call DisableAll first when the
    /// rating changes.
    /// </summary>
    public void SetRating(e_type_RaidRating iRating)
    {
        int _type = (int)iRating;
        if (mRangingIcons.Count <= _type)
        {
            Debug.LogError("不支援這個等級的顯示 _Rating = " + _type);
            return;
        }

        mRangingIcons[_type].SetActive(true);
    }

    /// <summary>
    /// Hides all eight icons, including E, 2S and 3S, which SetRating never shows. Unassigned
    /// fields are skipped.
    /// </summary>
    public void DisableAll()
    {
        Action<GameObject> _disableAction = (GameObject _Go) =>
        {
            if (_Go != null)
            {
                _Go.SetActive(false);
            }

        };

        _disableAction(RatingA);
        _disableAction(RatingB);
        _disableAction(RatingC);
        _disableAction(RatingD);
        _disableAction(RatingE);
        _disableAction(RatingS);
        _disableAction(Rating2S);
        _disableAction(Rating3S);
    }
}
