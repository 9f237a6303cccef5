/*
 * Drives a button through UIHandler helpers, with an optional mask sprite and a notification badge
 * whose label is hidden at Start and shown with new text by DisplayNotify.
 */
using UnityEngine;

// handle UI Handler Notify

public class UIBtnWithNotifyHandler : UIHandler
{
    public BoxCollider btn;

    UIToggle mToggle;

    public UISprite sprBtn;
    public UILabel labBtn;
    public UISprite sprMask;

    public GameObject goNotify;
    public UILabel labNotify;


    /// <summary>
    /// Looked up through the UIHandler GetComponent helper from btn and mToggle on each read, so
    /// OnChange binds nothing while it is null.
    /// </summary>
    public UIToggle toggle { get { return GetComponent(btn, mToggle); } }
    public System.Action OnClick { set { SetOnClick(btn, value); } }
    public EventDelegate.Callback OnChange
    {
        set { if (toggle != null) SetEventDelegate(toggle.onChange, value); }
    }

    void Start()
    {
        DisableNotify();
    }

    public void EnableMask(bool iEnable)
    {
        if (sprMask != null)
        {
            sprMask.gameObject.SetActive(iEnable);
        }
    }

    public void DisableNotify()
    {
        goNotify.SetActive(false);
        labNotify.gameObject.SetActive(false);
    }
    public void DisplayNotify(string iMsg)
    {
        SetText(labNotify, iMsg);
        goNotify.SetActive(true);
        labNotify.gameObject.SetActive(true);
    }
}
