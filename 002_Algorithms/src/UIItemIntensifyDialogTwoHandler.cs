/*
 * Dialog for batch intensify: lists every selected item through its scroll view, shows a cost line
 * and offers one intensify button. It starts hidden; Display fills the list and shows it, and the
 * close button hides it again.
 */
using UnityEngine;

public class UIItemIntensifyDialogTwoHandler : UIHandler
{
    public BoxCollider btnClose;
    public BoxCollider btnIntensify;
    public UILabel labCost;
    public UITextFormat labCostFormat;

    public UIItemIntensifyScrollViewBySelectHandler UIScrollViewHandler;

    public UISprite bg;

    #region Override
    public override void CheckUIObject()
    {
        if (!btnClose)
        {
            LogNullField(this, "btnClose");
        }

        if (!btnIntensify)
        {
            LogNullField(this, "btnIntensify");
        }

        if (!labCost)
        {
            LogNullField(this, "labCost");
        }

        if (!labCostFormat)
        {
            LogNullField(this, "labCostFormat");
        }

        if(!UIScrollViewHandler)
        {
            LogNullField(this, "UIScrollViewHandler");
        }

        if(!bg)
        {
            LogNullField(this, "bg");
        }
    }
    #endregion

    #region Delegate
    public System.Action<bool> OnClickBtnIntensify
    {
        set
        {
            if (value == null)
            {
                return;
            }

            // Replaces any earlier click handler. The callback always receives false, which the
            // main handler treats as a normal intensify of the whole selection.
            UIEventListener.Get(btnIntensify.gameObject).onClick = delegate(GameObject _iGO) 
            {
                value(false);
            };
        }
    }
    #endregion

    #region Unity
    private void Start()
    {
        SetOnClick(btnClose, Disable, eEventDelegateType.Delegate);

        Disable();
    }
    #endregion

    #region Use In Script
    public void Display(ActorItem[] iItemList)
    {
        SetText(labCost, string.Format(labCostFormat.GetFormat(0), "?"));

        UIScrollViewHandler.Display(iItemList);

        // Activated only after the list is filled, so the dialog appears with its cells already
        // built.
        gameObject.SetActive(true);
    }
    #endregion
}
