/*
 * Shows a hero's six equipped items in one of two modes, intensify or inlay, chosen by two tabs.
 * Tapping an item opens the matching dialog once the item's details are loaded. If they are not
 * loaded, a detail request is sent, and the ViewItemDetailResult reply repeats the tap for the
 * slot saved in mCurSort. The dialogs call back here to send intensify or inlay requests, and each
 * result refreshes the fight value, the slot's icon and, in intensify mode, the intensify dialog.
 * The handlers check activeSelf because the MsgHandler events fire whether or not this panel is
 * shown.
 */
using UnityEngine;

public class UIHeroItemGrowHandler : UIHandler
{
    public event System.Action OnClickClose;

    public BoxCollider btnClose;

    public UILabel labFightValue;
    public BoxCollider btnIntensify;
    private UIToggle tabIntensify;
    public BoxCollider btnInlay;
    private UIToggle tabInlay;

    public UIIconHandler handlerWeapon;
    public UIIconHandler handlerHelmet;
    public UIIconHandler handlerBody;
    public UIIconHandler handlerPants;
    public UIIconHandler handlerShoes;
    public UIIconHandler handlerOrnament;

    public UIItemIntensifyDialogOneHandler dialogIntensify;
    public UIItemInlayDialogHandler dialogInlay;

    private UIIconHandler.eState mState;

    private e_type_item_sort mCurSort;
    private GameHero mCacheHero;

    protected override void ExtendUI()
    {
        tabIntensify = btnIntensify.GetComponent<UIToggle>();
        tabIntensify.optionCanBeNone = true;
        tabInlay = btnInlay.GetComponent<UIToggle>();
        tabInlay.optionCanBeNone = true;
    }

    void Start()
    {
        // ExtendUI runs here so the tab toggles are fetched before Display uses them.
        ExtendUI();
        MsgHandler.Instance.ViewItemDetailResult += OnClickIcon;
        MsgHandler.Instance.ItemInlayResult += OnGrowItemFinish;
        MsgHandler.Instance.ItemIntensifyResult += OnGrowItemFinish;

        dialogIntensify.OnClickBtnIntensify = OnClickBtnIntensify;
        dialogInlay.OnClickBtnInlay = OnClickBtnInlay;

        // SetOnClick is given the event's delegate as it stands now, with Disable in it, and
        // handlers added to the event later are not part of that value.
        OnClickClose += Disable;
        SetOnClick(btnClose, OnClickClose);

        SetOnClick(btnIntensify, () => { OnClickSwitchGrow(UIIconHandler.eState.HeroItemGrowIntensify); });
        SetOnClick(btnInlay, () => { OnClickSwitchGrow(UIIconHandler.eState.HeroItemGrowInlay); });

        // Each of the six slots gets a click bound to its own sort.
        ToDoAllIcon(SetOnClickIcon);

        Disable();
    }

    void OnDestroy()
    {
        MsgHandler.Instance.ViewItemDetailResult -= OnClickIcon;
        MsgHandler.Instance.ItemInlayResult -= OnGrowItemFinish;
        MsgHandler.Instance.ItemIntensifyResult -= OnGrowItemFinish;
        // This drops every close subscriber when the object is destroyed.
        OnClickClose = null;
    }

    public void Display(GameHero iHero)
    {
        if (IsNull(iHero))
        {
            Disable();
            return;
        }

        // A new hero resets the panel to the intensify tab and redraws all six slots, while the
        // same hero keeps its current mode.
        if (mCacheHero != iHero)
        {
            mCacheHero = iHero;

            SetText(labFightValue, mCacheHero.GetCombatAmount());

            tabIntensify.value = true;
            tabInlay.value = false;
            OnClickSwitchGrow(UIIconHandler.eState.HeroItemGrowIntensify);
        }
        gameObject.SetActive(true);
    }

    private void SetOnClickIcon(e_type_item_sort iSort)
    {
        GetIconHandler(iSort).OnClick = () => { OnClickIcon(iSort); };
    }

    private void DisableIcon(e_type_item_sort iSort)
    {
        GetIconHandler(iSort).Disable();
    }

    /// <summary>
    /// The mode is set first because the per-slot overload reads mState for every icon.
    /// </summary>
    private void OnClickSwitchGrow(UIIconHandler.eState iState)
    {
        mState = iState;
        ToDoAllIcon(OnClickSwitchGrow);
    }

    private void OnClickSwitchGrow(e_type_item_sort iSort)
    {
        GetIconHandler(iSort).State = mState;
        GetIconHandler(iSort).Display(mCacheHero.GetEquipItem(iSort));
    }

    /// <summary>
    /// This overload is the reply path for ViewItemDetailResult and repeats the last tapped slot
    /// now that its details may be loaded.
    /// </summary>
    private void OnClickIcon()
    {
        if (!gameObject.activeSelf) return;
        OnClickIcon(mCurSort);
    }

    private void OnClickIcon(e_type_item_sort iSort)
    {
        if (!gameObject.activeSelf) return;
        // The slot is saved so the detail reply and OnGrowItemFinish know which slot to act on.
        mCurSort = iSort;


        ActorItem _cacheItem = mCacheHero.GetEquipItem(iSort);
        // An empty slot opens nothing.
        if (IsNull(_cacheItem))
        {
            return;
        }

        if (_cacheItem.isDetailWasLoaded())
        {
            if (mState == UIIconHandler.eState.HeroItemGrowIntensify)
            {
                dialogIntensify.Display(_cacheItem);
            }
            else
            {
                dialogInlay.Display(_cacheItem);
            }
        }
        else
        {
            // The dialog opens later, when the detail reply reaches the no-argument OnClickIcon.
            CClientSendMessage.SendItemViewDetail(_cacheItem);
        }
    }

    private void OnClickBtnIntensify(bool iIsOneKey)
    {
        // The one-key flag from the dialog picks which of the two intensify requests is sent for
        // the dialog's item.
        if (iIsOneKey)
        {
            CClientSendMessage.SendItemIntensifyOneKey(dialogIntensify.CacheItem);
        }
        else
        {
            CClientSendMessage.SendItemIntensify(dialogIntensify.CacheItem);
        }
    }

    private void OnClickBtnInlay()
    {
        if (dialogInlay.CacheItem == null)
        {
            new MessageBox().Show("要被鑲嵌的物品為空");
            return;
        }

        if (dialogInlay.SelectedGem == null)
        {
            new MessageBox().Show("請選擇寶石");
            return;
        }


        // When canInlayReplace holds for the item and gem, a replace request is sent with the
        // gem's ItemID; otherwise a plain inlay request is sent with the gem.
        if (ActorItem.canInlayReplace(dialogInlay.CacheItem, dialogInlay.SelectedGem))
        {
            CClientSendMessage.SendItemInlayReplace(dialogInlay.CacheItem, dialogInlay.SelectedGem.ItemID);
        }
        else
        {
            CClientSendMessage.SendItemInlay(dialogInlay.CacheItem, dialogInlay.SelectedGem);
        }
    }

    private void OnGrowItemFinish()
    {
        if (!gameObject.activeSelf) return;
        SetText(labFightValue, mCacheHero.GetCombatAmount());

        // Only the last tapped slot is redrawn, since the result concerns that slot.
        GetIconHandler(mCurSort).DisplayInfo();

        if (mState == UIIconHandler.eState.HeroItemGrowIntensify)
        {
            // The inlay dialog is not redrawn here.
            dialogIntensify.Display();
        }
    }

    /// <summary>
    /// The slots always run in this fixed order: weapon, helmet, clothes, trousers, shoes,
    /// ornament.
    /// </summary>
    private void ToDoAllIcon(System.Action<e_type_item_sort> iToDo)
    {
        iToDo(e_type_item_sort.sort_weapon);
        iToDo(e_type_item_sort.sort_helmet);
        iToDo(e_type_item_sort.sort_clothes);
        iToDo(e_type_item_sort.sort_trousers);
        iToDo(e_type_item_sort.sort_shoes);
        iToDo(e_type_item_sort.sort_ornament);
    }

    private UIIconHandler GetIconHandler(e_type_item_sort iEnum)
    {
        switch (iEnum)
        {
            case e_type_item_sort.sort_weapon:
                return handlerWeapon;
            case e_type_item_sort.sort_helmet:
                return handlerHelmet;
            case e_type_item_sort.sort_clothes:
                return handlerBody;
            case e_type_item_sort.sort_trousers:
                return handlerPants;
            case e_type_item_sort.sort_shoes:
                return handlerShoes;
            case e_type_item_sort.sort_ornament:
                return handlerOrnament;
        }
        // Any other sort maps to no handler.
        return null;
    }
}
