/*
 * Confirmation dialog for resetting training: it shows the reset cost and, when confirmed, runs
 * whatever action the owner assigns to OnClickReset.
 */
using UnityEngine;

public class UIHeroExerciseResetHandler : UIHandler
{
    /// <summary>
    /// The property is write-only, and each assignment binds btnReset to the given action.
    /// </summary>
    public System.Action OnClickReset
    {
        set
        {
            SetOnClick(btnReset, () => { value(); });
        }
    }

    public BoxCollider btnClose;
    public BoxCollider btnReset;
    public UILabel labContent;

    private GameHero mCacheHero;

    private void Start()
    {
        SetOnClick(btnClose, Disable);

        Disable();
    }

    public void Display()
    {
        string unit;
        // The unit is picked by the money type's enum name, and any other type gets a fallback
        // label.
        if (SettingManager.TRAINING_RESET_MONEY.money_type.ToString() == "moneyType_money1")//金
            unit = "金幣";
        else if (SettingManager.TRAINING_RESET_MONEY.money_type.ToString() == "moneyType_money3")//銀
            unit = "銀幣";
        else
            unit = "不明幣種";
        SetText(labContent, "确定重置锻炼结果?\n当前的锻炼属性将全部清零！\n花費: "+ SettingManager.TRAINING_RESET_MONEY.money_value + unit);
        gameObject.SetActive(true);
    }

}
