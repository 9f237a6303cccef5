/*
 * Shows and hides a text panel whose label can hold links. On the first Display, the close button
 * is wired once to onClose with Disable appended. A BoxCollider is also added to the label, so
 * clicks on it reach OnClickLabel, which opens a page chosen by the link's scheme.
 */
using LitJson;
using System;
using UnityEngine;

[Serializable]
public class UITextDialogHandle {

    #region events
    private bool mStarted = false;

    public event Action onClose;

    private void DoStart()
    {
        // This guard keeps Disable from being added to onClose again and the wiring from repeating
        // on later Display calls.
        if (this.mStarted)
        {
            return;
        }

        this.onClose += this.Disable;
        // Passes onClose's current value, so handlers subscribed after the first Display are not
        // attached to the button.
        btnClose.SetOnClick(onClose);
        var boxCollider = Utility.AddComponent<BoxCollider>(lab.gameObject);
        boxCollider.SetOnClick(this.OnClickLabel);
        this.mStarted = true;
    }//void DoStart()
    #endregion events

    public Collider btnClose;
    public GameObject go;
    public UILabel lab;

    public void Disable()
    {
        go.SetActive(false);
    }//void Disable()

    public void Display()
    {
        this.DoStart();
        go.SetActive(true);
    }//void Display()

    /// <summary>
    /// 注意這個是給 U3D Chat 的文字用的(xxx://..)
    /// </summary>
    private void OnClickLabel()
    {
        string a_strUrl = lab.GetUrlAtPosition(UICamera.lastWorldPosition);
        //他會回傳xxx.xxx/
        if(!string.IsNullOrEmpty(a_strUrl))
        {
            // The text before the first colon is compared with three fixed schemes. Two of them
            // open fixed pages, https opens the link itself, and any other scheme does nothing.
            string a_strFormat = a_strUrl.Split(':')[0];
            if (a_strFormat.Equals("wechat"))
            {
                    Application.OpenURL("https://wx.qq.com/");
            }
            if (a_strFormat.Equals("qq"))
            {
                Application.OpenURL("http://im.qq.com/");
            }
            if (a_strFormat.Equals("https"))
            {
                    Application.OpenURL(a_strUrl);
            }
        }
    }//void OnClickLabel()
}//class UITextDialogHandle
