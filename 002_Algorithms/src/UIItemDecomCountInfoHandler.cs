/*
 * Shows the decomposition summary bar: how many items are selected out of the listed total, plus
 * money labels. It also exposes the filter toggle's state and a button that opens the
 * decomposition dialog.
 */
using System;
using UnityEngine;

public class UIItemDecomCountInfoHandler : UIHandler
{
    public UILabel              labCount             = null;
    public UILabel              labTotal             = null;
    public UITextFormat         labTotalFormat       = null;
    public UILabel              labMoney             = null;
    public UILabel              labMoneyGrow         = null;
    public UITextFormat         labMoneyGrowFormat   = null;
    public UIToggle             btnIsFilter          = null;
    public BoxCollider          btnDecom             = null;

    /// <summary>
    /// Logs each unassigned inspector reference by name. It only reports the missing field and does
    /// not stop later code from using it.
    /// </summary>
    public override void CheckUIObject()
    {
        if (!labCount)
            LogNullField(this, "labCount");

        if (!labTotal)
            LogNullField(this, "labTotal");

        if (!labTotalFormat)
            LogNullField(this, "labTotalFormat");

        if (!labMoney)
            LogNullField(this, "labMoney");

        if (!labMoneyGrow)
            LogNullField(this, "labMoneyGrow");

        if (!labMoneyGrowFormat)
            LogNullField(this, "labMoneyGrowFormat");

        if (!btnIsFilter)
            LogNullField(this, "btnIsFilter");

        if (!btnDecom)
            LogNullField(this, "btnDecom");
    }

    /// <summary>
    /// Reads the toggle directly, so callers always get its current state.
    /// </summary>
    public bool IsFilter { get { return btnIsFilter.value; } }

    public EventDelegate.Callback OnToggleBtnIsFilter
    {
        set
        {
            // A null value is ignored and the toggle's events are left untouched.
            if (value == null)
                return;

            SetEventDelegate(btnIsFilter.onChange, value, eEventDelegateType.Delegate);
        }
    }

    public Action OnClickBtnOpenDialog
    {
        set
        {
            if (value == null)
                return;

            // The main screen assigns its open-dialog handler here; a null value does nothing.
            SetOnClick(btnDecom, value, eEventDelegateType.Delegate);
        }
    }

    public void Display(int iCount, int iTotal)
    {
        SetText(labCount, iCount);
        // The total is inserted into the first format string of labTotalFormat through
        // string.Format, so a format containing {0} with a total of 12 shows 12 in that place.
        SetText(labTotal, string.Format(labTotalFormat.GetFormat(0), iTotal));

        SetText(labMoney, "?");
        SetText(labMoneyGrow, string.Format(labMoneyGrowFormat.GetFormat(0), "?"));
    }
}
