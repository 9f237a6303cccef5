using UnityEngine;

// UI 跟 Data Handler 的橋接
public class UIMessageDialogHandler : UIHandler {

    #region Serialize Field

    /// <summary>
    /// 訊息內容 Label
    /// </summary>
    [SerializeField]
    public UILabel labContent;

    /// <summary>
    /// 確認/取消按鈕 父物件
    /// </summary>
    [SerializeField]
    public GameObject goBtnConfirm;

    /// <summary>
    /// 確認按鈕 父物件
    /// </summary>
    [SerializeField]
    public GameObject goBtnCancel;

    /// <summary>
    /// OK 按鈕 父物件
    /// </summary>
    [SerializeField]
    public GameObject goBtnOK;

    /// <summary>
    /// 開啟確認/取消按鈕 確認按鈕：Label
    /// </summary>
    [SerializeField]
    public UILabel labBtnConfirm;

    /// <summary>
    /// 開啟確認/取消按鈕 取消按鈕：Label
    /// </summary>
    [SerializeField]
    public UILabel labBtnCancel;

    /// <summary>
    /// 開啟 OK 按鈕：Label
    /// </summary>
    [SerializeField]
    public UILabel labBtnOK;

    /// <summary>
    /// 開啟確認/取消按鈕 確認按鈕
    /// </summary>
    [SerializeField]
    public Collider btnConfirm;

    /// <summary>
    /// 開啟確認/取消按鈕 取消按鈕
    /// </summary>
    [SerializeField]
    public Collider btnCancel;

    /// <summary>
    /// OK 按鈕
    /// </summary>
    [SerializeField]
    public Collider btnOK;

    /// <summary>
    /// 隱藏按鈕
    /// </summary>
    [SerializeField]
    public Collider btnClose;


    /// <summary>
    /// 確認按鍵(黃紅綠按鈕)父物件
    /// </summary>
    [SerializeField]
    public GameObject goBtnConfirmKeyCode;

    /// <summary>
    /// 確認按鍵(黃紅綠按鈕)Label
    /// </summary>
    [SerializeField]
    public UILabel labBtnConfirmKeyCode;

    /// <summary>
    /// 取消按鍵(黃紅綠按鈕)父物件
    /// </summary>
    [SerializeField]
    public GameObject goBtnCancelKeyCode;

    /// <summary>
    /// 取消按鍵(黃紅綠按鈕)Label
    /// </summary>
    [SerializeField]
    public UILabel labBtnCancelKeyCode;

    #endregion Serialize Field


    #region Private Field

    /// <summary>
    /// 輸入確認(戰信鴿) 輸入確認
    /// </summary>
    private W2Input inputConfirm;

    /// <summary>
    /// 輸入取消(戰信鴿) 輸入取消
    /// </summary>
    private W2Input inputCancel;

    #endregion Private Field

    #region Public Attribute

    /// <summary>
    /// 關閉事件 (寫入值：回呼事件到 btnClose, btnConfirm, btnCancel, btnOK 上，不得令讀出)
    /// </summary>
    public System.Action onCloseEvent
    {
        set
        {
            this.onConfirmEvent = value;
            this.onCancelEvent = value;
            this.onOkEvent = value;
            SetOnClick(btnClose, value);
        }
    }//System.Action onCloseEvent { set; }

    /// <summary>
    /// 確認 按鈕回呼事件 (寫入值：回呼事件到 btnConfirm，不得令讀出)
    /// </summary>
    private System.Action onConfirmEvent
    {
        set
        {
            SetOnClick(this.btnConfirm, value, eEventDelegateType.Event);
        }
    }//System.Action onConfirmEvent { set; }

    /// <summary>
    /// 取消 按鈕回呼事件 (寫入值：回呼事件到 btnCancel，不得令讀出)
    /// </summary>
    private System.Action onCancelEvent
    {
        set
        {
            SetOnClick(this.btnCancel, value, eEventDelegateType.Event);
        }
    }//System.Action onConfirmEvent { set; }

    /// <summary>
    /// OK 按鈕回呼事件 (寫入值：回呼事件到 btnOK，不得令讀出)
    /// </summary>
    private System.Action onOkEvent
    {
        set
        {
            SetOnClick(btnOK, value, eEventDelegateType.Event);
        }
    }//System.Action onOkEvent { set; }
    #endregion Public Attribute

    protected override bool DoStart()
    {
        if (base.DoStart())
        {
            return true;
        }

        this.SetActive(this.goBtnConfirmKeyCode,false);
        this.SetActive(this.goBtnCancelKeyCode,false);

        return false;
    }//bool DoStart()

    #region Public Method

    /// <summary>
    /// 開啟 OK 按鈕的訊息盒 (戰信鴿使用)
    /// </summary>
    /// <param name="iContent"></param>
    /// <param name="iBtnOkText"></param>
    /// <param name="iBtnOkKeyCode"></param>
    public void Display(string iContent, string iBtnOkText = "", KeyCode iBtnOkKeyCode = KeyCode.None)
    {
        this.DoStart();
        iBtnOkText = string.IsNullOrEmpty(iBtnOkText) ? Singleton<GameText>.Instance.GetText(eGameText.Msg_Btn_OK) : iBtnOkText;

        //  ok按鈕會影響cancel那個部分的戰信鴿，所以先設cancel的透過keyboard
        if (iBtnOkKeyCode != KeyCode.None)
        {
            this.inputCancel = new InputHendlerKeyboardKey(iBtnOkKeyCode);
        }
        else
        {
            this.inputCancel = null;
        }

        this.Display(iContent,iBtnOkText, null, string.Empty, null, false);
    }//void Display(string iContent, string iBtnOkText)

    /// <summary>
    /// 開啟 OK 按鈕的訊息盒 (戰信鴿使用)
    /// </summary>
    /// <param name="iContent"></param>
    /// <param name="iBtnOkText"></param>
    /// <param name="iBtnOkKeyCode"></param>
    public void Display(eGameText iContent, eGameText iBtnOkText = eGameText.Msg_Btn_OK, KeyCode iBtnOkKeyCode = KeyCode.None)
    {
        this.Display(Singleton<GameText>.Instance.GetText(iContent), Singleton<GameText>.Instance.GetText(iBtnOkText), iBtnOkKeyCode);
    }//void Display(eGameText iContent, eGameText iBtnOkText = eGameText.Msg_Btn_OK)

    /// <summary>
    /// 開啟確認/取消按鈕的訊息盒 並指定回呼敕令
    /// </summary>
    /// <param name="iContent"></param>
    /// <param name="iOnConfirm"></param>
    /// <param name="iOnCancel"></param>
    /// <param name="iBtnConfirmText"></param>
    /// <param name="iBtnCancelText"></param>
    public void Display(string iContent, System.Action iOnConfirm, System.Action iOnCancel, string iBtnConfirmText = "", string iBtnCancelText = "", KeyCode iBtnConfirmKeyCode = KeyCode.None, KeyCode iBtnCancelKeyCode = KeyCode.None)
    {
        this.DoStart();
        iBtnConfirmText = string.IsNullOrEmpty(iBtnConfirmText) ? Singleton<GameText>.Instance.GetText(eGameText.Msg_Btn_Confirm) : iBtnConfirmText;
        iBtnCancelText = string.IsNullOrEmpty(iBtnCancelText) ? Singleton<GameText>.Instance.GetText(eGameText.Msg_Btn_Cancel) : iBtnCancelText;

        if (iBtnConfirmKeyCode != KeyCode.None)
        {
            this.inputConfirm = new InputHendlerKeyboardKey(iBtnConfirmKeyCode);
        }
        else
        {
            this.inputConfirm = null;
        }

        if (iBtnCancelKeyCode != KeyCode.None)
        {
            this.inputCancel = new InputHendlerKeyboardKey(iBtnCancelKeyCode);
        }
        else
        {
            this.inputCancel = null;
        }

        this.SetKeyCodeUI(this.inputConfirm,this.goBtnConfirmKeyCode,this.labBtnConfirmKeyCode);
        this.SetKeyCodeUI(this.inputCancel,this.goBtnCancelKeyCode,this.labBtnCancelKeyCode);

        this.Display(iContent, iBtnCancelText, iOnCancel, iBtnConfirmText, iOnConfirm, false);
    }//void Display(string iContent, System.Action iOnConfirm, System.Action iOnCancel, string iBtnConfirmText = "", string iBtnCancelText = "")

    /// <summary>
    /// 開啟確認/取消按鈕的訊息盒 GameText 並指定回呼敕令
    /// </summary>
    /// <param name="iContent"></param>
    /// <param name="iOnConfirm"></param>
    /// <param name="iOnCancel"></param>
    /// <param name="iBtnConfirmText"></param>
    /// <param name="iBtnCancelText"></param>
    public void Display(eGameText iContent, System.Action iOnConfirm, System.Action iOnCancel, eGameText iBtnConfirmText = eGameText.Msg_Btn_Confirm, eGameText iBtnCancelText = eGameText.Msg_Btn_Cancel, KeyCode iBtnConfirmKeyCode = KeyCode.None, KeyCode iBtnCancelKeyCode = KeyCode.None)
    {
        this.Display(Singleton<GameText>.Instance.GetText(iContent), iOnConfirm, iOnCancel, Singleton<GameText>.Instance.GetText(iBtnConfirmText), Singleton<GameText>.Instance.GetText(iBtnCancelText), iBtnConfirmKeyCode, iBtnCancelKeyCode);
    }//void Display(eGameText iContent, System.Action iOnConfirm, System.Action iOnCancel, eGameText iBtnConfirmText = eGameText.Msg_Btn_Confirm, eGameText iBtnCancelText = eGameText.Msg_Btn_Cancel)

    /// <summary>
    /// 開啟確認/取消按鈕的訊息盒 (戰信鴿使用)
    /// </summary>
    /// <param name="iContent"></param>
    /// <param name="iOnConfirm"></param>
    /// <param name="iOnCancel"></param>
    /// <param name="iBtnConfirmText"></param>
    /// <param name="iBtnCancelText"></param>
    /// <param name="iBtnConfirmInput"></param>
    /// <param name="iBtnCancelInput"></param>
    public void Display(string iContent, System.Action iOnConfirm, System.Action iOnCancel, string iBtnConfirmText, string iBtnCancelText, W2Input iBtnConfirmInput, W2Input iBtnCancelInput)
    {
        this.DoStart();

        iBtnConfirmText = string.IsNullOrEmpty(iBtnConfirmText) ? Singleton<GameText>.Instance.GetText(eGameText.Msg_Btn_Confirm) : iBtnConfirmText;
        iBtnCancelText = string.IsNullOrEmpty(iBtnCancelText) ? Singleton<GameText>.Instance.GetText(eGameText.Msg_Btn_Cancel) : iBtnCancelText;
        this.inputConfirm = iBtnConfirmInput;
        this.inputCancel = iBtnCancelInput;

        this.SetKeyCodeUI(this.inputConfirm, this.goBtnConfirmKeyCode, this.labBtnConfirmKeyCode);
        this.SetKeyCodeUI(this.inputCancel, this.goBtnCancelKeyCode, this.labBtnCancelKeyCode);

        this.Display(iContent, iBtnCancelText, iOnCancel, iBtnConfirmText, iOnConfirm, false);
    }//void Display(string iContent, System.Action iOnConfirm, System.Action iOnCancel, string iBtnConfirmText, string iBtnCancelText,W2Input iBtnConfirmInput,W2Input iBtnCancelInput)

    /// <summary>
    /// 開啟確認/取消按鈕的訊息盒 並指定回呼敕令 GameText (戰信鴿使用)
    /// </summary>
    /// <param name="iContent"></param>
    /// <param name="iOnConfirm"></param>
    /// <param name="iOnCancel"></param>
    /// <param name="iBtnConfirmText"></param>
    /// <param name="iBtnCancelText"></param>
    /// <param name="iBtnConfirmInput"></param>
    /// <param name="iBtnCancelInput"></param>
    public void Display(eGameText iContent, System.Action iOnConfirm, System.Action iOnCancel, eGameText iBtnConfirmText, eGameText iBtnCancelText,W2Input iBtnConfirmInput,W2Input iBtnCancelInput)
    {
        this.Display(Singleton<GameText>.Instance.GetText(iContent), iOnConfirm, iOnCancel, Singleton<GameText>.Instance.GetText(iBtnConfirmText), Singleton<GameText>.Instance.GetText(iBtnCancelText),iBtnConfirmInput,iBtnCancelInput);
    }//void Display(eGameText iContent, System.Action iOnConfirm, System.Action iOnCancel, eGameText iBtnConfirmText, eGameText iBtnCancelText,W2Input iBtnConfirmInput,W2Input iBtnCancelInput)

    #endregion Public Method

    #region Private Method

    /// <summary>
    /// 開啟訊息盒 並指定回呼敕令
    /// </summary>
    /// <param name="iContent"></param>
    /// <param name="iOnConfirm"></param>
    /// <param name="iOnCancel"></param>
    /// <param name="iBtnConfirmText"></param>
    /// <param name="iBtnCancelText"></param>
    private void Display(string iContent, string iBtnCancelText, System.Action iOnCancel, string iBtnConfirmText, System.Action iOnConfirm, bool iIsBtnClose)
    {
        /// 設定對白與按鈕
        SetText(this.labContent, iContent);
        this.HideAllBtn();

        /// 判斷兩個按鈕 (一顆按鈕或兩顆按鈕)
        if (string.IsNullOrEmpty(iBtnConfirmText))
        {
            /// 一顆按鈕
            SetText(this.labBtnOK, iBtnCancelText);

            /// 有指定回呼敕令
            if (iOnCancel != null)
            {
                this.onConfirmEvent = iOnCancel;
            }

            /// 開啟按鈕
            this.goBtnOK.SetActive(true);
        }
        else
        {
            /// 設定回呼敕令：回呼事件到 btnConfirm 與 btnCancel，不得令讀出
            SetText(this.labBtnConfirm, iBtnConfirmText);
            SetText(this.labBtnCancel, iBtnCancelText);

            if (iOnConfirm != null)
            {
                this.onConfirmEvent = iOnConfirm;
            }
            if (iOnCancel != null)
            {
                this.onCancelEvent = iOnCancel;
            }

            /// 開啟按鈕 確認按鈕
            this.goBtnConfirm.SetActive(true);

            /// 開啟按鈕 取消按鈕
            this.goBtnCancel.SetActive(true);
        }

        //啟動隱藏按鈕
        if (iIsBtnClose)
        {
            this.btnClose.gameObject.SetActive(true);
        }

        /// 顯示訊息盒
        this.gameObject.SetActive(true);
    }//void Display(string iContent, System.Action iOnConfirm, System.Action iOnCancel, string iBtnConfirmText, string iBtnCancelText)

    /// <summary>
    /// 關閉所有按鈕
    /// </summary>
    private void HideAllBtn()
    {
        if (this.goBtnConfirm != null)
        {
            /// 關閉按鈕 確認按鈕
            this.goBtnConfirm.SetActive(false);
        }

        if (this.goBtnCancel != null)
        {
            /// 關閉按鈕 取消按鈕
            this.goBtnCancel.SetActive(false);
        }

        if (this.goBtnOK != null)
        {
            /// 關閉按鈕 OK 按鈕
            this.goBtnOK.SetActive(false);
        }

        if (this.btnClose != null)
        {
            //關閉隱藏按鈕
            this.btnClose.gameObject.SetActive(false);
        }
    }//void HideAllBtn()

    #endregion Private Method


    public void Close()
    {
        Collider a_cldTmp = null;
        if (this.goBtnCancel.activeInHierarchy)
        {
            a_cldTmp = this.btnCancel;
        }
        else if (this.goBtnOK.activeInHierarchy)
        {
            a_cldTmp = this.btnOK;
        }

        if (a_cldTmp != null)
        {
            a_cldTmp.SendMessage("OnClick");
        }
    }//void Close()

    /// <summary>
    /// 更新 (每 frame 更新一次：偵測戰信鴿的 Enter、Esc、左鍵、右鍵 按鈕用) ＝＝＝
    /// </summary>
    private void Update()
    {
        if (this.inputConfirm != null && this.inputConfirm.KeyDown() && this.btnConfirm.gameObject.activeInHierarchy)
        {
            this.btnConfirm.SendMessage("OnClick");
            return;
        }

        if (this.inputCancel != null && this.inputCancel.KeyDown())
        {
            if (this.btnCancel.gameObject.activeInHierarchy)
            {
                this.btnCancel.SendMessage("OnClick");
            }
            else if (this.btnOK.gameObject.activeInHierarchy)
            {
                this.btnOK.SendMessage("OnClick");
            }
        }
    }//void Update()
}//class UIMessageDialogHandler : UIHandler
