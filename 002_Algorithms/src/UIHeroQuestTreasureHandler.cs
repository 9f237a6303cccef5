/*
 * Treasure reward panel: the reward grid of its base class, plus a continue button and the money
 * type and cost paid for the search.
 */
using UnityEngine;

public class UIHeroQuestTreasureHandler : UIRewardGridHandler
{
    public BoxCollider btnContinue;

    public UISprite sprMoney;
    public UILabel labMoney;


    public System.Action OnClickContinueDelegate { set { SetOnClick(btnContinue, value); } }


    public void DisplayCost(e_type_money iEMoney, int iCost)
    {
        DisplayMoneyMini(sprMoney, iEMoney);
        SetText(labMoney, eGameText.NEGATIVE, iCost);
    }
}
