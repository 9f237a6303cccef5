/*
 * Shows how many items are selected out of the total, and exposes the batch toggle and the button
 * that opens the intensify dialog. The owner reads IsBatch to choose between the single and batch
 * dialogs. It attaches its callbacks through the write-only properties, which ignore null, so an
 * existing callback is left in place.
 */
using UnityEngine;

public class UIItemIntensifyCountInfoHandler : UIHandler
{
    public UILabel labCount;
    public UILabel labTotal;
    public UITextFormat labTotalFormat;
    public UIToggle btnIsBatch;
    public BoxCollider btnIntensify;

    #region Override
    public override void CheckUIObject()
    {
        if (!labCount)
        {
            LogNullField(this, "labCount");
        }

        if (!labTotal)
        {
            LogNullField(this, "labTotal");
        }

        if (!labTotalFormat)
        {
            LogNullField(this, "labTotalFormat");
        }

        if(!btnIsBatch)
        {
            LogNullField(this, "btnIsBatch");
        }

        if(!btnIntensify)
        {
            LogNullField(this, "btnIntensify");
        }
    }
    #endregion

    #region Property
    public bool IsBatch
    {
        get
        {
            return btnIsBatch.value;
        }
    }
    #endregion

    #region Function
    public void InitIsBatch()
    {
        // Resets the toggle to its startsActive setting, so batch mode starts the same way each
        // time this runs.
        btnIsBatch.value = btnIsBatch.startsActive;
    }
    #endregion

    #region Delegate
    public EventDelegate.Callback OnToggleBtnIsBatch
    {
        set
        {
            if (value == null)
            {
                return;
            }

            SetEventDelegate(btnIsBatch.onChange, value, eEventDelegateType.Delegate);
        }
    }

    public System.Action OnClickBtnOpenDialog
    {
        set
        {
            if (value == null)
            {
                return;
            }

            SetOnClick(btnIntensify, value, eEventDelegateType.Delegate);
        }
    }
    #endregion

    #region Use In Script
    public void Display(int iCount, int iTotal)
    {
        SetText(labCount, iCount);
        // Format entry 0 wraps the total; 2 selected out of 12 cells puts 2 in the count label and
        // 12 inside the total format.
        SetText(labTotal, string.Format(labTotalFormat.GetFormat(0), iTotal));
    }
    #endregion
}
