/*
 * Sends three kinds of form POST requests to the server whose base address comes from
 * SettingManager. The requests fetch a notice in the current language, ask whether this device has
 * already received an activation code, and request a new code for an email address. Each public
 * method builds a small JSON object, posts it as the single form field "data", and starts a
 * coroutine on GameWorld.main. That coroutine waits for the response, reads errcode and the
 * payload, and reports the outcome through one of three events. Each wait coroutine closes the
 * loading box on every path through it. isEmail is a standalone format check for an address.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System;
using System.Text.RegularExpressions;

/// <summary>
/// 通过 网络请求   URL   来获取 网页返回的 内容
/// </summary>
public class AddNewAction : Singleton<AddNewAction>
{ 
    /// <summary>
    /// Read once when the singleton is created; each request appends its endpoint name directly to
    /// this string.
    /// </summary>
    private string Url = SettingManager.LogRecordUrl;

    /// <summary>
    /// 向公告服务器请求公告
    /// </summary>
    /// <param name="isMust"></param>
    public void SendGetNotice(bool isMust = false)
    {
        string url = Url + "getNotice";
        JsonData jd = new JsonData();
        // The language enum is sent as its integer value in string form, for example an enum value
        // of 2 is sent as "2".
        jd["language"] = ((int)SettingManager.Language).ToString();
        string json = JsonMapper.ToJson(jd);
        WWWForm loginForm = new WWWForm();
        loginForm.AddField("data", json);
        WWW Login = new WWW(url, loginForm);
        // Unity's WWW starts the POST when it is constructed; the coroutine that waits for it is
        // hosted by GameWorld.main.
        GameWorld.main.StartCoroutine(WaitNotice(Login, isMust));
    }

    /// <summary>
    /// isMust marks a request the user asked for; only then are network failures and server error
    /// codes shown as text.
    /// </summary>
    private IEnumerator WaitNotice(WWW www, bool isMust)
    {
        yield return www;
        // On a network error nothing is reported to listeners, and a message is shown only for
        // user-requested checks.
        if (www.error != null)
        {
            if (isMust)
            {
                //主动联系，网络错误时
                Singleton<MessageManager>.instance.ShowInfo(Singleton<GameText>.Instance.GetText(eGameText.Msg_C_Network_Connect_Fail, new object[] { www.error }));
            }
        }
        else if (www.isDone)
        {
            string result = www.text;
            JsonData jd = null;
            // A body that is not valid JSON is logged as a warning and leaves jd null, so nothing
            // is reported.
            try { jd = JsonMapper.ToObject(www.text); } catch (Exception e) { Debug.LogWarning(e.Message); }
            if (jd != null)
            {
                // Defaulting to -3 means a response without errcode is treated as "no notice"; for
                // example {} with isMust shows Msg_C_Notice_None.
                int errcode = -3;
                if (jd.ContainsKey("errcode"))
                {
                    errcode = (int)jd["errcode"];
                }
                string notice = null;
                // On success the text comes from the "notice" field; if it is missing, notice
                // stays null and nothing is delivered.
                if (errcode == 0)
                {//如果公告获取成功
                    if (jd.ContainsKey("notice"))
                    {
                        JsonData notjd = jd["notice"];
                        if (notjd != null)
                        {
                            notice = notjd.ToString();
                        }
                    }
                }
                else if (isMust)
                {//主动联系，获取失败
                    // Only -1, -2 and -3 are mapped, so any other failing code leaves notice null
                    // and only the log line is written.
                    switch (errcode)
                    {
                        case -1:
                            notice = Singleton<GameText>.instance.GetText(eGameText.Msg_C_Error_Param, errcode);
                            break;
                        case -2:
                            notice = Singleton<GameText>.Instance.GetText(eGameText.Msg_C_Error_Param_Invalid, errcode);
                            break;
                        case -3:
                            notice = Singleton<GameText>.Instance.GetText(eGameText.Msg_C_Notice_None);
                            break;
                    }
                }

                Debug.Log("errcode: " + errcode + ", notice:" + notice);
                // The notice is delivered only when it is non-empty, someone has subscribed, and
                // the game is not in the battle state; otherwise it is only logged.
                if (!string.IsNullOrEmpty(notice) && NotifyNoticeResult != null && Singleton<StateManager>.Instance.GetStateType() != StateManager.StateDefine.STATE_BATTLE)
                {
                    // Wraps the text using the colour string stored under game text C43.
                    notice = Utility.makeColorString(notice, Singleton<GameText>.Instance.GetText(eGameText.C43));
                    NotifyNoticeResult(notice);
                }
            }
        }

        UIManager.Instance.CloseLoadingBox();
    }







    /// <summary>
    /// 向CDK服务器请求该设备是否兑换过兑换码
    /// </summary>
    public  void IsGetActivationcode()
    {
        string url = Url + "getCDKByUid";
        JsonData jd = new JsonData();
        jd["uid"] = SystemInfo.deviceUniqueIdentifier;
        string json = JsonMapper.ToJson(jd);

        WWWForm loginForm = new WWWForm();
        loginForm.AddField("data", json);
        WWW Login = new WWW (url, loginForm);

        GameWorld.main.StartCoroutine(waitIsActivationcode(Login));

        Debug.Log(json);

    }
    /// <summary>
    /// Reports through NotifyIsCDKResult. It passes true only when the response carries both cdk
    /// and endTime.
    /// </summary>
    IEnumerator waitIsActivationcode(WWW www)
    {
        yield return www;
        if (www.error != null)
        {
            // Unlike the notice request, a network error here is always shown to the user.
            Singleton<MessageManager>.instance.ShowInfo(Singleton<GameText>.Instance.GetText(eGameText.Msg_C_Network_Connect_Fail, www.error));
        }
        else if (www.isDone)
        {
            JsonData jd = null;
            try { jd = JsonMapper.ToObject(www.text); } catch (Exception e) { Debug.LogWarning(e.Message); }
            if (jd != null)
            {
                // The default is 0, not -3, so a response without errcode goes on to the
                // cdk/endTime check.
                int errcode = 0;
                if (jd.ContainsKey("errcode"))
                {
                    errcode = (int)jd["errcode"];
                }
                string cdk = null;
                string time = null;
                // -3 means the device has no redemption record (as the log says), and it is
                // reported as false with null code and time.
                if (errcode == -3)
                {
                    if (NotifyIsCDKResult != null)
                    {
                        NotifyIsCDKResult(false, cdk, time);
                    }
                    Debug.Log("这台设备没有兑换过兑换码");
                }
                else if (jd.ContainsKey("cdk") && jd.ContainsKey("endTime"))
                {
                    JsonData cdkjd = jd["cdk"];
                    if (cdkjd != null)
                    {
                        cdk = cdkjd.ToString();
                    }

                    JsonData timejd = jd["endTime"];
                    if (timejd != null)
                    {
                        time = timejd.ToString();
                    }
                    if (NotifyIsCDKResult != null)
                    {
                        NotifyIsCDKResult(true, cdk, time);
                    }
                    Debug.Log("cdk:" + cdk + "  time:" + time);



                }
                else if (NotifyIsCDKResult != null)
                {
                    NotifyIsCDKResult(false, cdk, time);
                }
            }
        }

       UIManager.Instance.CloseLoadingBox();
    }


    /// <summary>
    /// 向CDK服务器发送获取VIP激活码的请求
    /// </summary>
    /// <param name="email"></param>
    public  void SendGetActivationcode(string email)
    {

        // An empty email is rejected before any request is built or any coroutine starts.
        if (string.IsNullOrEmpty(email))
        {
            Debug.LogError("空的邮箱地址");
            return;
        }

        string url = Url + "getCDK";
        
        JsonData jd = new JsonData();
        jd["uid"] = SystemInfo.deviceUniqueIdentifier;
        // The address is trimmed before sending, the same as isEmail trims before matching.
        jd["email"] = email.Trim();
        string json = JsonMapper.ToJson(jd);

        WWWForm loginForm = new WWWForm ();
        loginForm.AddField("data", json);
        WWW Login = new WWW (url, loginForm);

        GameWorld.main.StartCoroutine(WaitActivationcode(Login));

        Debug.Log (json);

 

    }

    /// <summary>
    /// Turns errcode into a success flag plus a text. On success the text is the code itself;
    /// otherwise it is a localized error.
    /// </summary>
    IEnumerator WaitActivationcode(WWW www)
    {
        yield return www;//等待web完成
        if (www.error != null)
        {
            Singleton<MessageManager>.instance.ShowInfo(Singleton<GameText>.Instance.GetText(eGameText.Msg_C_Network_Connect_Fail, www.error));
        }
        else
        {
            if (www.isDone)
            {
                JsonData jd = null;
                try { jd = JsonMapper.ToObject(www.text); } catch (Exception e) { Debug.LogWarning(e.Message); }
                if (jd != null)
                {
                    // The default is -2, so a missing or null errcode is shown as the
                    // invalid-parameter message.
                    int errcode = -2;
                    if (jd.ContainsKey("errcode"))
                    {
                        JsonData errjd = jd["errcode"];
                        if (errjd != null)
                        {
                            errcode = (int)errjd;
                        }

                    }
                    Debug.Log("errcode:" + errcode);
                    JsonData cdk = new JsonData();
                    string msg = string.Empty;
                    string time = null;
                    bool isSuccess = false;
                    // errcode 0 without both cdk and endTime, or any code not listed, leaves
                    // isSuccess false and msg empty.
                    switch (errcode)
                    {
                        case 0:
                            if(jd.ContainsKey("cdk")&&jd.ContainsKey("endTime"))
                            {
                                isSuccess = true;
                                cdk = jd["cdk"];
                                if (cdk != null)
                                {
                                    msg = cdk.ToString();
                                }
                                JsonData timejd = jd["endTime"];
                                if (timejd != null)
                                {
                                    time = timejd.ToString();
                                }
                                Debug.Log("cdk:" + msg + "   time:" + time);
                            }                          
                            break;
                        case -1:
                            msg = Singleton<GameText>.instance.GetText(eGameText.Msg_C_Error_Param, errcode);
                            break;
                        case -2:
                            msg = Singleton<GameText>.instance.GetText(eGameText.Msg_C_Error_Param_Invalid, errcode);
                            break;
                        case -3:
                            msg = Singleton<GameText>.instance.GetText(eGameText.Msg_C_Error_Mail_UID, errcode);
                            break;
                        case -4:
                            msg = Singleton<GameText>.instance.GetText(eGameText.Msg_C_Error_CDK_Repeat, errcode);
                            break;
                        case -5:
                            msg = Singleton<GameText>.instance.GetText(eGameText.Msg_C_Error_CDK_Out, errcode);
                            break;
                        case -6:
                            msg = Singleton<GameText>.instance.GetText(eGameText.Msg_C_Error_Record, errcode);
                            break;
                    }
                    // Listeners hear about server-side failures too; network errors and
                    // unparseable bodies never reach this point.
                    if (NotifyCodeResult != null)
                    { 
                            NotifyCodeResult(isSuccess, msg, time);
                    }
                }
            }
        }
        UIManager.Instance.CloseLoadingBox();
    }

    public static bool isEmail(string inputEmail)
    {
        if (string.IsNullOrEmpty(inputEmail))
        {
            return false;
        }
        string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$";
        Regex re = new Regex(strRegex);
        if (re.IsMatch(inputEmail.Trim()))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public delegate void NotifyCode(bool isSuccess, string msg, string time);
    public event NotifyCode NotifyCodeResult;

    public delegate void NotifyIsCDK(bool res, string cdk, string time);
    public event NotifyIsCDK NotifyIsCDKResult;

    public delegate void NotifyNotice(string notice);
    public event NotifyNotice NotifyNoticeResult;
}
