/*
 * 超文本链接管理器
 */
using System.Collections.Generic;

using UnityEngine;

public class UIHyperTextManager : Singleton<UIHyperTextManager>
{

    public const string HTTP = "http";

    public const string HTTPS = "https";

    public const string PLAYER_ID = "playerID";

    public const string ACTORITEM_ID = "actorItemID";

    public const string RAID_ID = "raidID";

    public const string GOODS_ID = "goodsID";

    public const string SPRITE_ID = "spriteID";

    public const string FUN_JUMP = "funJump";

    private static Dictionary<string, int> vc;

    /// <summary>
    /// NGUI markup for an underlined link whose URL is {0}:{1} and whose visible text is {2};
    /// OnClick splits that URL back into the same tag and link at the first colon.
    /// </summary>
    private const string MAKE = "[u][url={0}:{1}]{2}[/url][/u]";

    private const char SPLIT = ':';

    private const char SEPARATOR = ',';

    public void OnClick(UILabel iLab)
    {
        string sTag;
        string sLink;
        // Results are discarded; the only effect is opening http and https links.
        OnClick(iLab, out sTag, out sLink);
    }

    public void OnClick(UILabel iLab, System.Action<string, string> iCallBack)
    {
        string sTag;
        string sLink;
        OnClick(iLab, out sTag, out sLink);
        // The callback also runs with two empty strings when nothing linkable was clicked.
        if (iCallBack != null)
        {
            iCallBack(sTag, sLink);
        }
    }

    /// <param name="iTag">标签（超链接类型)</param>
    /// <param name="iLink">标签值</param>
    public void OnClick(UILabel iLab, out string iTag, out string iLink)
    {
        iTag = string.Empty;
        iLink = string.Empty;

        if (iLab == null)
        {
            return;
        }

        // Finds the URL under the most recent touch or click position NGUI recorded.
        string sUrl = iLab.GetUrlAtPosition(UICamera.lastWorldPosition);
        if (string.IsNullOrEmpty(sUrl))
        {
            return;
        }

        string[] sModes = sUrl.Split(new char[] { SPLIT }, 2);
        // A URL without a colon returns with both outputs still empty.
        if (sModes.Length != 2)
        {
            return;
        }

        iTag = sModes[0];
        iLink = sModes[1];

        switch (iTag)
        {
            case HTTP:
            case HTTPS:
                Application.OpenURL(sUrl);
                break;
            default:
                break;
        }
    }

}
