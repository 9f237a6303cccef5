/*
 * Shows the battle rewards. Start binds the back button and fills the scroll view from the
 * BattleResult singleton's item list. Either the button or the Enter handler calls CloseBattle,
 * which hides this panel and then asks the battle manager to close the battle.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIBattleRewardHandler : UIHandler
{
    public GameObject backToWorldButton;
    public UIBattleScrollHandler scrollObejct;

    InputHendlerEnter mInputHendlerEnter = new InputHendlerEnter();
    #region
    public override void CheckUIObject(){}

    void Start () 
    {
        // Assigning with = replaces any click handler already on the button.
        UIEventListener.Get(backToWorldButton).onClick = (GameObject go) =>
        {
            CloseBattle();
        };

        BattleResult result = Singleton<BattleResult>.Instance;
        // A missing result or item list leaves the scroll view empty.
        List<ActorItem> itemList = result == null ? null : result.GetItemList();

        if (itemList != null)
        {
            scrollObejct.AddItem(itemList.ToArray());
        }

	}

    void Update()
    {
        if (mInputHendlerEnter.KeyDown())
        {
            CloseBattle();
        }

    }

    void CloseBattle()
    {
        base.gameObject.SetActive(false);
        GameWorld.GlobalBattleManager.CloseBattle();
    }
    #endregion
}
