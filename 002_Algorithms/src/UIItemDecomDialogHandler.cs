/*
 * Popup that confirms a decomposition. It shows how many items are queued, the money labels and a
 * scroll list of those items, and it forwards its decompose button to an action supplied by the
 * caller. Start wires the close button to Disable and then hides the dialog, so it stays hidden
 * until Display makes it active.
 */
using System;
using UnityEngine;

public class UIItemDecomDialogHandler : UIHandler
{
    public BoxCollider                            btnClose             = null;
    public BoxCollider                            btnDecom             = null;
    public UILabel                                labCount             = null;
    public UITextFormat                           labCountFormat       = null;
    public UILabel                                labMoney             = null;
    public UILabel                                labMoneyGrow         = null;
    public UITextFormat                           labMoneyGrowFormat   = null;
    public UIItemDecomScrollViewBySelectHandler   UIScrollViewHandler  = null;
    public UISprite                               bg                   = null;

    /// <summary>
    /// Logs every unassigned inspector reference by name. This only reports the problem and does
    /// not block use of the field.
    /// </summary>
    public override void CheckUIObject()
    {
        if (!btnClose)
            LogNullField(this, "btnClose");

        if (!btnDecom)
            LogNullField(this, "btnDecom");

        if (!labCount)
            LogNullField(this, "labCount");

        if (!labCountFormat)
            LogNullField(this, "labCountFormat");

        if (!labMoney)
            LogNullField(this, "labMoney");

        if (!labMoneyGrow)
            LogNullField(this, "labMoneyGrow");

        if (!labMoneyGrowFormat)
            LogNullField(this, "labMoneyGrowFormat");

        if (!UIScrollViewHandler)
            LogNullField(this, "UIScrollViewHandler");

        if (!bg)
            LogNullField(this, "bg");
    }

    /// <summary>
    /// A null value is ignored, so assigning null leaves the button as it was.
    /// </summary>
    public Action OnClickBtnDecom
    {
        set
        {
            if (value == null)
                return;

            SetOnClick(btnDecom, value, eEventDelegateType.Delegate);
        }
    }

    void Start()
    {
        SetOnClick(btnClose, Disable, eEventDelegateType.Delegate);
        // The dialog is hidden at start and appears only when Display is called.
        Disable();
    }

    public void Display(ActorItem[] iItemList)
    {
        // The count is the array length, so an empty array shows 0.
        SetText(labCount, string.Format(labCountFormat.GetFormat(0), iItemList.Length));
        SetText(labMoney, "?");
        SetText(labMoneyGrow, string.Format(labMoneyGrowFormat.GetFormat(0), "?"));
        // The scroll list is rebuilt from the same array, so it always shows exactly the items
        // that were counted.
        UIScrollViewHandler.Display(iItemList);

        // The dialog is activated only after its labels and list are filled.
        gameObject.SetActive(true);
    }
}
