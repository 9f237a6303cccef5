/*
 * Drives a set of item-category tabs, each a UIItemTabSortChildHandler whose UIToggle selects one
 * e_type_item_sort value. Start wires each present toggle's onChange to OnToggle. When a toggle
 * turns on, OnToggle records the chosen category and calls the OnToogleTab callback. Writing
 * CurTabSort goes the other way and switches the matching toggle on from code. GetToggle is the
 * one map from category to tab used by both paths, and SetAllToggleOff clears every tab by briefly
 * letting the group have none selected.
 */
using UnityEngine;
using System;

// UI 跟 Data Handler 的橋接
public class UIItemTabSortHandler : UIHandler {

    #region Serialize Field

    /// <summary>
    /// New 物品分頁
    /// </summary>
    [SerializeField]
    public UIItemTabSortChildHandler tabNew;

    /// <summary>
    /// Weapon 武器分頁
    /// </summary>
    [SerializeField]
    public UIItemTabSortChildHandler tabWeapon;

    /// <summary>
    /// Helmet 頭盔分頁
    /// </summary>
    [SerializeField]
    public UIItemTabSortChildHandler tabHelmet;

    /// <summary>
    /// tab body衣服分頁
    /// </summary>
    [SerializeField]
    public UIItemTabSortChildHandler tabBody;

    /// <summary>
    /// tab pants 褲子分頁
    /// </summary>
    [SerializeField]
	public UIItemTabSortChildHandler tabPants;

    /// <summary>
    /// tab shoes 鞋子分頁
    /// </summary>
    [SerializeField]
	public UIItemTabSortChildHandler tabShoes;

    /// <summary>
    /// Ornament 配飾分頁
    /// </summary>
    [SerializeField]
	public UIItemTabSortChildHandler tabOrnament;

    /// <summary>
    /// Material 材料分頁
    /// </summary>
    [SerializeField]
    public UIItemTabSortChildHandler tabMaterial;

    /// <summary>
    /// Other 其他分頁
    /// </summary>
    [SerializeField]
    public UIItemTabSortChildHandler tabOther;
    #endregion Serialize Field

    #region Private Field
    /// <summary>
    /// Last selected category, written directly by OnToggle and through the CurTabSort setter.
    /// </summary>
    private e_type_item_sort mCurTabSort;

    #endregion Private Field

    /// <summary>
    /// Only logs each of the six tab fields below that is unassigned; it doesn't stop setup, and
    /// GetToggle later returns null for any missing tab.
    /// </summary>
    public override void CheckUIObject()
    {
        if (tabWeapon == null)
        {
            LogNullField(this, "tabWeapon");
        }
        if (tabHelmet == null)
        {
            LogNullField(this, "tabHelmet");
        }
        if (tabBody == null)
        {
            LogNullField(this, "tabBody");
        }
        if (tabPants == null)
        {
            LogNullField(this, "tabPants");
        }
        if (tabShoes == null)
        {
            LogNullField(this, "tabShoes");
        }
        if (tabOrnament == null)
        {
            LogNullField(this, "tabOrnament");
        }
    }//void CheckUIObject()
    
    #region Public Attribute
    /// <summary>
    /// 當前頁籤類型 (取得或設定) <br/>
    /// <see cref="e_type_item_sort"/>
    /// </summary>
    public e_type_item_sort CurTabSort
    {
        get { return this.mCurTabSort; }
        // The field is stored before ActiveToggle runs. If switching the toggle on raises
        // onChange, OnToggle sees a consistent value. A category with no tab logs an error and
        // leaves the toggles as they were, but the field still changes.
        set
        {
            this.mCurTabSort = value;
            this.ActiveToggle(this.mCurTabSort);
        }
    }
    
    /// <summary>
    /// 選擇頁籤的回呼 (取得或設定)
    /// </summary>
    public Action OnToogleTab { get; set; }
    #endregion Public Attribute
    
    #region Private Method

    void Start()
    {
        this.InitToggle();
    }

    private void InitToggle()
    {

        // Walks every integer from 0 up to sort_max minus one. A value that GetToggle doesn't map
        // logs an error there and is skipped, as is any category whose tab is unassigned.
        for (int i = 0; i < (int)e_type_item_sort.sort_max; i++ )
        {
            var type = (e_type_item_sort)i;

            var toggle = this.GetToggle(type);
            if (toggle == null)
                continue;

            // type is declared inside the loop, so each delegate captures its own category; the
            // toggle is looked up again when the event fires rather than reusing this local.
            this.SetEventDelegate(toggle.onChange, delegate() { OnToggle(type, GetToggle(type)); }, eEventDelegateType.Delegate);
        }
    }//void InitToggle()

    /// <summary>
    /// UIToggle 的 onChange (OnToggled) 事件
    /// </summary>
    /// <param name="iESort">分類類型</param>
    /// <param name="iUIToggle"></param>
    private void OnToggle(e_type_item_sort iESort, UIToggle iUIToggle)
    {

        // onChange also reaches here for a tab being switched off, so only a toggle that is now
        // selected updates the category and raises the callback.
        if (!iUIToggle.value) 
            return;

        // Writes the field rather than CurTabSort, because the setter would call ActiveToggle and
        // set the same toggle again.
        this.mCurTabSort = iESort;

        //-- 如果有設定 事件回呼 就呼叫
        if (this.OnToogleTab != null)
        {
            this.OnToogleTab();
        }
    }//void OnToggle(e_type_item_sort iESort)
    
    /// <summary>
    /// 指定的類型背包開啟
    /// </summary>
    /// <param name="iESort">類型</param>
    private void ActiveToggle(e_type_item_sort iESort)
    {
        // A null result means the category has no assigned tab or isn't handled by GetToggle's
        // switch.
        var ScrollView = GetToggle(iESort);

        if (ScrollView == null)
        {
            Debug.LogError(string.Format("No Support the type: {0}", iESort));
            return;
        }
        
        // Only switches the matching tab on; any callback comes through the onChange handler set
        // up in InitToggle.
        ScrollView.value = true;

    }//void ActiveToggle(e_type_item_sort iESort)
    
    /// <summary>
    /// Maps each category to its tab's toggle: sort_clothes goes to tabBody and sort_trousers to
    /// tabPants, and an unassigned tab yields null instead of throwing.
    /// </summary>
    private UIToggle GetToggle(e_type_item_sort iESort)
    {
        switch (iESort)
        {
            case e_type_item_sort.sort_new:
                return this.tabNew == null ? null : tabNew.toggle;

            case e_type_item_sort.sort_weapon:
                return this.tabWeapon == null ? null : tabWeapon.toggle;

            case e_type_item_sort.sort_helmet:
                return this.tabHelmet == null ? null : tabHelmet.toggle;

            case e_type_item_sort.sort_clothes:
                return this.tabBody == null ? null : tabBody.toggle;

            case e_type_item_sort.sort_trousers:
                return this.tabPants == null ? null : tabPants.toggle;

            case e_type_item_sort.sort_shoes:
                return this.tabShoes == null ? null : tabShoes.toggle;

			case e_type_item_sort.sort_ornament:
				return this.tabOrnament == null ? null : tabOrnament.toggle;

            case e_type_item_sort.sort_material:
                return this.tabMaterial == null ? null : tabMaterial.toggle;

            case e_type_item_sort.sort_other:
                return this.tabOther == null ? null : tabOther.toggle;

            // Any other value, including sort_max itself, logs and returns null, which InitToggle
            // and ActiveToggle treat as no tab.
            default:
                Debug.LogError(string.Format("No Support the type: {0}", iESort));
                return null;
        }
    }//UIToggle GetToggle(e_type_item_sort iESort)

    /// <summary>
    /// 將所有的Tab頁籤設定為未被選中過
    /// </summary>
    public void SetAllToggleOff()
    {
        //首先，需讓所有Toggle暫時允許無一被選中的狀態 (optionCanBeNone 設為 true)，再改變Toggle選中狀態
        SetToggleNoneStatus(true);

        // Each of the nine tabs and its toggle must be assigned here, since none of them is
        // null-checked, unlike in GetToggle.
        tabNew.toggle.value = false;
        tabWeapon.toggle.value = false;
        tabHelmet.toggle.value = false;
        tabBody.toggle.value = false;
        tabPants.toggle.value = false;
        tabShoes.toggle.value = false;
        tabOrnament.toggle.value = false;
        tabMaterial.toggle.value = false;
        tabOther.toggle.value = false;

        //操作結束後，要將Toggle的optionCanBeNone設置回false，否則以後的UI操作會乱
        SetToggleNoneStatus(false);
    }//public void SetAllToggleOff()

    /// <summary>
    /// 設定所有Toggle的OptionCanBeNone的開關值
    /// </summary>
    /// <param name="_status">開 ? true : false</param>
    private void SetToggleNoneStatus(bool _status)
    {
        // Covers the same nine tabs as SetAllToggleOff, so the same rule holds: each tab and its
        // toggle must be assigned.
        tabNew.toggle.optionCanBeNone = _status;
        tabWeapon.toggle.optionCanBeNone = _status;
        tabHelmet.toggle.optionCanBeNone = _status;
        tabBody.toggle.optionCanBeNone = _status;
        tabPants.toggle.optionCanBeNone = _status;
        tabShoes.toggle.optionCanBeNone = _status;
        tabOrnament.toggle.optionCanBeNone = _status;
        tabMaterial.toggle.optionCanBeNone = _status;
        tabOther.toggle.optionCanBeNone = _status;
    }//private void SetToggleNoneStatus(bool _status)

    #endregion Private Method

}//class UIItemTabSortHandler
