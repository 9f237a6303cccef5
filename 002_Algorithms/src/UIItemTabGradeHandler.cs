/*
 * A grade tab bar with one NGUI toggle per grade, S to D. Start registers an onChange handler on
 * each tab that, when the tab turns on, stores its grade and calls OnToogleTab; setting
 * CurTabGrade turns the matching toggle on and so goes through the same handler. SetAllToggleOff
 * clears every tab and leaves the stored grade unchanged.
 */
using System;

/// <summary>
/// 物品總覽頁面(分頁列), 包含了稀疏適性的Tab切換功能.
/// </summary>
public class UIItemTabGradeHandler : UIHandler
{
    public UIToggle tabS;
    public UIToggle tabA;
    public UIToggle tabB;
    public UIToggle tabC;
    public UIToggle tabD;

	private e_type_itemGrade mCurTabGrade;
    
    public override void CheckUIObject()
    {
        if (!this.tabS) LogNullField(this, "tabS");
        if (!this.tabA) LogNullField(this, "tabA");
        if (!this.tabB) LogNullField(this, "tabB");
        if (!this.tabC) LogNullField(this, "tabC");
        if (!this.tabD) LogNullField(this, "tabD");
    }

    #region Getter & Setter

    /// <summary>
    /// 目前Tab狀態
    /// </summary>
    /// <value>The current tab.</value>
    /// 
    public e_type_itemGrade CurTabGrade
    {
        // Stores the grade, then turns its toggle on; if that toggle was off, the change can run
        // OnToggle and OnToogleTab just as a click would.
        set 
        {
            this.mCurTabGrade = value;
            this.ActiveToggle(this.mCurTabGrade);
        }
        get { return this.mCurTabGrade;}
    }

    /// <summary>
    /// Tag換切時呼叫
    /// </summary>
    /// <value>The on toogle tab.</value>
    public Action OnToogleTab
    {
        set;
        get;
    }
    #endregion

    #region BaseMethod
    private void Start()
    {
        this.InitToggle();
    }

    private void InitToggle()
    {
        // Integers 0 to 4 are cast to grades; a value that GetToggle does not map logs an error
        // and is skipped.
        for(int i = 0; i < 5; i++)
        {
            // Declared inside the loop so that each closure captures its own grade.
            e_type_itemGrade lEGrade = (e_type_itemGrade)i;
            UIToggle lUIToggle = this.GetToggle(lEGrade);
            if(lUIToggle == null) continue;

            this.SetEventDelegate(lUIToggle.onChange, 
                                  ()=>{this.OnToggle(lEGrade , this.GetToggle(lEGrade));} , 
                                  eEventDelegateType.Delegate);
        }
    }
    /// <summary>
    /// 按下Tab觸發
    /// </summary>
    /// <param name="iEGrade">I E grade.</param>
	private void OnToggle(e_type_itemGrade iEGrade , UIToggle iUIToggle)
    {
        // Switching tabs also fires onChange on the tab turning off; only the tab turning on
        // updates the grade and calls back.
        if(!iUIToggle.value) return;

		mCurTabGrade = iEGrade;
        if(this.OnToogleTab != null)
        {
            this.OnToogleTab();
        }
    }
    #endregion

    #region Display Method
    /// <summary>
    /// Acitve指定的Toggle
    /// </summary>
    /// <param name="iEGrade">selector.</param>
	private void ActiveToggle(e_type_itemGrade iEGrade)
    {
        UIToggle lTab = this.GetToggle(iEGrade);
        // An unmapped grade is logged twice, here and in GetToggle, and no toggle changes.
        if(lTab == null)
        {
            UnityEngine.Debug.LogError(string.Format("No Support the type: {0}", iEGrade));
            return;
        }
        lTab.value = true;
    }
    #endregion

	#region Unity Method
	private UIToggle GetToggle(e_type_itemGrade iEGrade)
	{
		switch(iEGrade)
		{
		case e_type_itemGrade.Grade_S:
			return this.tabS;
		case e_type_itemGrade.Grade_A:
			return this.tabA;
		case e_type_itemGrade.Grade_B:
			return this.tabB;
		case e_type_itemGrade.Grade_C:
			return this.tabC;
		case e_type_itemGrade.Grade_D:
			return this.tabD;
		default:
			UnityEngine.Debug.LogError(string.Format("No Support the type: {0}", iEGrade));
			return null;
		}
	}
	#endregion

	/// <summary>
    /// 關閉所有tab開關物件(遠級選取條件，所有結果需要關閉)
    /// </summary>
    public void SetAllToggleOff()
    {
        // Tabs in a group cannot all be off unless optionCanBeNone is set, so it is enabled while
        // clearing and set back to false afterwards.
        SetToggleNoneStatus(true);

        // OnToggle ignores these off events, so mCurTabGrade keeps the last grade and OnToogleTab
        // is not called.
        tabS.value = false;
        tabA.value = false;
        tabB.value = false;
        tabC.value = false;
        tabD.value = false;

        SetToggleNoneStatus(false);
    }

    /// <summary>
    /// ToggleNoneStatus設定(最後需要需原成false)
    /// </summary>
    /// <param name="_status"></param>
    private void SetToggleNoneStatus(bool _status)
    {
        tabS.optionCanBeNone = _status;
        tabA.optionCanBeNone = _status;
        tabB.optionCanBeNone = _status;
        tabC.optionCanBeNone = _status;
        tabD.optionCanBeNone = _status;
    }
}
