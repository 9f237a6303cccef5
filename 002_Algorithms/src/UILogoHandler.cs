/*
 * Shows textures one at a time, each for showSec seconds, then calls the finish callback. Set the
 * callback with SetOnFinish before calling Display, because a null or empty list finishes at once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UILogoHandler : UIHandler
{
    public UITexture texture;
    public float showSec = 1.0f;
    private List<Texture> mTexList;
    private Action mOnShowFinish;

    #region Function
    public void Display(List<Texture> iTexList)
    {
        mTexList = iTexList;
        OnShowOneFinish();
    }
    public void SetOnFinish(Action iAction)
    {
        mOnShowFinish = iAction;
    }
    #endregion

    #region MonoBehaviour
    private void OnShowOneFinish()
    {
        if (mTexList != null && mTexList.Count > 0)
        {
            texture.mainTexture = mTexList[0];
            // Removes from the caller's own list, which is empty when the sequence ends.
            mTexList.RemoveAt(0);
            WaitToDoSomething(showSec, OnShowOneFinish);
        }
        else
        {
            if (mOnShowFinish != null)
                mOnShowFinish();
        }
    }
    #endregion
}
