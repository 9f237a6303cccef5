/*
 * Fills the contact-us title and info labels with their texts from the game's text table.
 */
using System;

/// <summary>
/// 聯絡我們：標題與聯絡資訊
/// </summary>
[Serializable]
public class UIContactUsHandle
{
    public UILabel labTitle;
    public UILabel labInfo;

    public void Display()
    {
        Utility.setUILabelText(labTitle, Singleton<GameText>.Instance.GetText(eGameText.ContactUsTitle));
        Utility.setUILabelText(labInfo, Singleton<GameText>.Instance.GetText(eGameText.ContactUsInfo));
    }
}
