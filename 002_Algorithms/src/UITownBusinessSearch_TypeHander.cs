/*
 * Shows a set of clickable type options and reports the chosen option's typeNum through one
 * callback, then hides itself. SearchTypes pairs each collider with the number it returns, and
 * SetAllToggleOff clears the options' UIToggle states between uses.
 */
using System;
using UnityEngine;

[Serializable]
public class TownBussinessSearch_TypeMember
{
    public int                  typeNum = -1;
    public UnityEngine.Collider typeCollider = null;
}

public class UITownBusinessSearch_TypeHander : UIHandler
{
    public UnityEngine.Collider                             emptyCollider;
    public TownBussinessSearch_TypeMember[]                 SearchTypes;
    private Action<int>                                     mSearchTypeHandle;

    public void Display()
    {
        SetOnClick(emptyCollider,()=>{CloseSelfObject();});
        for(int i=0;i<SearchTypes.Length;i++)
        {
            // A copy of i, so each click closure reads its own entry rather than the loop
            // variable's final value.
            int tNum = i;
            SetOnClick(SearchTypes[i].typeCollider,()=>
            {
                if(mSearchTypeHandle != null)
                    mSearchTypeHandle(SearchTypes[tNum].typeNum);
                CloseSelfObject();
            });
        }
    }

    public void SetAllToggleOff()
    {
        for(int i=0;i<SearchTypes.Length;i++)
        {
            // optionCanBeNone is lifted first so that every toggle can be set to false. The second
            // loop restores it so the group again requires a selection.
            SearchTypes[i].typeCollider.GetComponent<UIToggle>().optionCanBeNone = true;
            SearchTypes[i].typeCollider.GetComponent<UIToggle>().value = false;
        }

        for(int i=0;i<SearchTypes.Length;i++)
        {
            SearchTypes[i].typeCollider.GetComponent<UIToggle>().optionCanBeNone = false;
        }
    }

    public void SetSearchTypeHandle(Action<int> _typeReturn)
    {
        if(_typeReturn != null)
            mSearchTypeHandle = _typeReturn;
    }

    private void CloseSelfObject()
    {
        gameObject.SetActive(false);
    }
}
