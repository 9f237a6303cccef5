/*
 * Lets the player request an activation code by entering an email address, or shows a code that
 * was already issued. Display runs DoStart first and then shows either the success panel or the
 * input panel. Sending checks the email, shows a loading box and sends the request. The reply
 * arrives through the NotifyCodeResult event and goes to DisplaySuccess or DisplayFail. Both of
 * those hide all three panels before showing their own, so only one is visible at a time.
 */
using UnityEngine;

public class UIExchangeStandAloneHandler : UIHandler
{
    public Collider btnBg;
    public UILabel labContent;

    public GameObject goInput;
    public GameObject goSuccess;
    public GameObject goFail;

    public UIInput input;
    public UILabel labInputWarning;
    public Collider btnSend;

    public Collider btnOfficialWeb;
    public UILabel labExchangeCode;
    public Collider btnCopy;
    public Collider btnGoToExchange;

    /// <summary>
    /// The setup below runs only when base.DoStart returns false; when it returns true this method
    /// returns true at once and changes nothing.
    /// </summary>
    protected override bool DoStart()
    {
        if (base.DoStart() == true)
        {
            return true;
        }

        // Removed again in OnDestroy, so a destroyed handler is no longer called when a code
        // result arrives.
        Singleton<AddNewAction>.Instance.NotifyCodeResult += OnGetCDKResult;

        SetOnClick(btnBg, BackToPreView);
        SetOnClick(btnSend, OnClickSend);
        SetOnClick(btnOfficialWeb, OnClickOfficialWeb);

        
        // Nothing in this class shows the go-to-exchange button again.
        SetActive(btnGoToExchange, false);
        // The copy button is shown only on the iPhone player, which matches the iOS-only copy call
        // in OnClickCopy.
        SetActive(btnCopy, Application.platform == RuntimePlatform.IPhonePlayer);
        SetOnClick(btnCopy, OnClickCopy);


        // Content starts blank and every panel starts hidden until Display or a result picks one.
        SetText(labContent, string.Empty);
        HideAll();

        return false;
    }

    void OnDestroy()
    {
        Singleton<AddNewAction>.Instance.NotifyCodeResult -= OnGetCDKResult;
    }

    public void Display(bool iIsGet, string iCDK, string iTime)
    {
        // Makes sure the click handlers and the event subscription are set up before any panel is
        // changed.
        DoStart();

        if (iIsGet)
        {
            DisplaySuccess(iCDK, iTime);
        }
        else
        {
            // This branch shows the prompt text, clears any earlier warning and opens the input
            // panel.
            SetText(labContent, Singleton<GameText>.Instance.GetText(eGameText.Msg_C_CDK_Input));
            SetActive(labInputWarning, false);
            SetActive(goInput, true);
        }
    }

    private void OnClickSend()
    {
        string email = input.value;

        // An address that fails the check only shows the warning; no request is sent.
        if (!AddNewAction.isEmail(email))
        {
            SetActive(labInputWarning, true);
            return;
        }

        SetActive(labInputWarning, false);

        Singleton<UIManager>.Instance.DisplayLodingBox();
        Singleton<AddNewAction>.Instance.SendGetActivationcode(email);
    }

    /// <summary>
    /// On success iMsg is the code itself; on failure it is the reason text that goes into the
    /// failure message.
    /// </summary>
    private void OnGetCDKResult(bool iIsSuccess, string iMsg, string iTime)
    {
        if(iIsSuccess == true)
        {
            DisplaySuccess(iMsg, iTime);
        }
        else
        {
            DisplayFail(iMsg);
        }
    }

    private void DisplaySuccess(string iCDK, string iTime)
    {
        HideAll();

        // iTime is inserted into the success text; the code goes into labExchangeCode, which
        // OnClickCopy reads.
        SetText(labContent, Singleton<GameText>.Instance.GetText(eGameText.Msg_C_CDK_Success, iTime));
        SetActive(goSuccess, true);
        SetText(labExchangeCode, iCDK);
    }

    private void DisplayFail(string iText)
    {
        HideAll();

        SetText(labContent, Singleton<GameText>.Instance.GetText(eGameText.Msg_C_CDK_Fail, iText));
        SetActive(goFail, true);
    }

    private void OnClickOfficialWeb()
    {
        // Traditional Chinese opens the text of the OfficialWeb entry as a URL; every other
        // language opens the FacebookURL entry.
        switch (SettingManager.Language)
        {
            case e_type_language.ZH_Hant:
                Application.OpenURL(Singleton<GameText>.Instance.GetText(eGameText.OfficialWeb));
                break;

            default:
                Application.OpenURL(Singleton<GameText>.Instance.GetText(eGameText.FacebookURL));
                break;
        }
    }

    private void OnClickCopy()
    {
        W2DeviveExterns.IosCopy(labExchangeCode.text);
    }

    /// <summary>
    /// Callers follow this with showing exactly one panel.
    /// </summary>
    private void HideAll()
    {
        SetActive(goInput, false);
        SetActive(goSuccess, false);
        SetActive(goFail, false);
    }
}
