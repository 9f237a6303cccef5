/*
 * Notice panel whose Display writes content into labContent. Both the close button and the
 * background return to the previous view. A click on the content passes the label to the hypertext
 * manager. In each Update, a KeyDown from mInputHendlerEnter is turned into a close-button click.
 */
using UnityEngine;
/// <summary>
/// 訊息短版通知。
/// 說明：
/// *指定任意地方點擊關閉
/// *指定btnContent，以便點擊超連結
/// </summary>
public class UINoticeHandler : UIHandler
{
    public UILabel labContent;
    public Collider btnContent;
    public Collider btnBg;
    public Collider btnClose;
    public GameObject goBtnCloseKeyCode;
    public UILabel labBtnCloseKeyCode;

    InputHendlerEnter mInputHendlerEnter = new InputHendlerEnter();

    protected override bool DoStart()
    {
        // The buttons are wired only when base.DoStart returns false, so repeated Display calls do
        // not bind them again.
        if (base.DoStart()) return true;

        // 調整前由誰負責關閉、打開面板不清楚。預想打開此面板勢必關閉某面板，故切換至上一面板。
        SetOnClick(btnClose, new System.Action(BackToPreView));
        SetOnClick(btnBg, new System.Action(BackToPreView));
        SetOnClick(btnContent, new System.Action(() =>
        {
            Singleton<UIHyperTextManager>.Instance.OnClick(labContent);
        }));

        SetKeyCodeUI(mInputHendlerEnter, goBtnCloseKeyCode, labBtnCloseKeyCode);

        SetText(labContent, string.Empty);

        return false;
    }

    void Update()
    {
        if (mInputHendlerEnter.KeyDown())
        {
            // Sending OnClick reuses the close button's own handler, so the key and a mouse click
            // close the panel the same way.
            btnClose.SendMessage("OnClick");
        }
    }

    public void Display(string iContent)
    {
        DoStart();

        SetText(labContent, iContent);
    }
}
