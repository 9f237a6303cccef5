/*
 * Shows the composition panel for one ComposeData: the target item, its cost and the required
 * material slots. Display redraws the target item only when a different ComposeData object is
 * passed, but always redraws the slots. The slots are filled from a reward adapter over the needed
 * items and three money amounts, and unused slots are cleared. The OnClickStuff setter binds each
 * slot to a callback that receives the slot index and item. The compose button sends the stored
 * data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIItemCompositeInfoHandler : UIHandler
{
    #region Custom Class
    #endregion

    #region Const
    #endregion

    #region Member Class
    #endregion

    #region Inspector Property
    public BoxCollider btnClose;
    public List<UIIconHandler> hdlItemStuff;
    public UIItemBagIconHandler hdlItemIcon;
    public UISprite iconItem;
    public UISprite iconItemBg;
    public UISprite iconGrade;
    public UILabel labName;
    public UILabel labInfo;
    public UILabel labCost;
    public UISprite sprCoin;
    public BoxCollider btnCompose;
    public BoxCollider btnBg;
    ComposeData mCacheComposeData;
    #endregion

    #region  Member Attribute
    /// <summary>
    /// Write-only. Each slot looks up NeedItemList when clicked, so it follows the current
    /// ComposeData. A slot index past the list, or a null entry, does nothing.
    /// </summary>
    public Action<int, ActorItem> OnClickStuff
    { set {
            for (int i = 0; i < hdlItemStuff.Count; i++)
            {
                int _Index = i;
                hdlItemStuff[i].OnClick = () =>
                {
                    if (_Index >= mCacheComposeData.NeedItemList.Count)
                        return;
                    ActorItem item = mCacheComposeData.NeedItemList[_Index];
                    if (item == null)
                        return;
                    value(_Index, item);
                };
            }
    } }
    #endregion

    #region Mono Functions
    /// <summary>
    /// Sets the display mode of the target icon and every slot, binds close and background to
    /// Disable and compose to OnClickCompose, then hides the panel.
    /// </summary>
    void Start()
    {
        hdlItemIcon.State = UIItemBagIconHandler.eState.Name;
        for (int i = 0; i < hdlItemStuff.Count; i++)
        {
            hdlItemStuff[i].State = UIIconHandler.eState.ItemCompositeStuff;
        }
        SetOnClick(btnClose, Disable, eEventDelegateType.Delegate);
        SetOnClick(btnBg, Disable, eEventDelegateType.Delegate);
        SetOnClick(btnCompose, OnClickCompose, eEventDelegateType.Delegate);
        Disable();
    }
    #endregion

    #region Public Function
    public void Display(ComposeData iComposeData)
    {
        // A reference comparison. Showing the same object again skips the header and
        // initDefautSelection, so default selection runs once per new data object.
        if (mCacheComposeData != iComposeData)
        {
            mCacheComposeData = iComposeData;
            iComposeData.initDefautSelection(GameWorld.MyGuild);
            SetTexture(iconItem, iComposeData.ComposeItem.GetBagIcon());
            SetTexture(iconItemBg, iComposeData.ComposeItem.GetBagIconBgSpriteID());
            SetTexture(iconGrade, iComposeData.ComposeItem.GetGradeSpriteID());
            SetText(labName, iComposeData.ComposeItem.GetName());
            SetText(labInfo, iComposeData.ComposeItem.GetDoCompositeInfo());
            // Shows NeedElite through the NEGATIVE text format.
            SetText(labCost, eGameText.NEGATIVE, iComposeData.NeedElite);
        }
        DisplayStuff();
        gameObject.SetActive(true);
    }
    #endregion

    #region Private Function
    /// <summary>
    /// i counts the slots filled. An item list takes several slots and each money type takes one,
    /// then DisplayNull clears the rest. For example, a composite of a two-item list and one money
    /// entry fills three slots.
    /// </summary>
    private void DisplayStuff()
    {
        
        RewardAdapter adapter = GetRewardAdapter(null, mCacheComposeData.NeedItemList,
            mCacheComposeData.NeedMoney1, mCacheComposeData.NeedMoney2, mCacheComposeData.NeedMoney3,
            0, 0, 0);
        int i = 0;
        switch (adapter.Type)
        {
            case eRewardType.ItemList:
                DisplayItemList(adapter.Object as List<ActorItem>, i);
                i += adapter.Count;
                break;
            case eRewardType.Money1:
            case eRewardType.Money2:
            case eRewardType.Money3:
                // Here the adapter's Object is the money amount, cast to int.
                hdlItemStuff[i].Display(ConverMoneyType(adapter.Type), (int)adapter.Object);
                i++;
                break;
            case eRewardType.Composite:
                Dictionary<eRewardType, object> _Dict = adapter.Object as Dictionary<eRewardType, object>;
                foreach (KeyValuePair<eRewardType, object> pared in _Dict)
                {

                    // Stops once every slot is used; any later entries are not shown.
                    if (i >= hdlItemStuff.Count)
                        break;
                    if (pared.Key == eRewardType.ItemList)
                    {
                        List<ActorItem> _ItemList = pared.Value as List<ActorItem>;
                        DisplayItemList(_ItemList, i);
                        i += _ItemList.Count;
                    }
                    else
                    {
                        hdlItemStuff[i].Display(ConverMoneyType(pared.Key), (int)pared.Value);
                        i++;
                    }
                }
                break;
        }

        DisplayNull(i);
    }
    /// <summary>
    /// Starts at iIndex and stops at whichever runs out first, the given list or the slots. Each
    /// slot reads the entry with the same index from the stored NeedItemList.
    /// </summary>
    private void DisplayItemList(List<ActorItem> iItemList,int iIndex)
    {
        for (int i = iIndex; i < iItemList.Count && i < hdlItemStuff.Count; i++)
        {
            hdlItemStuff[i].Display(mCacheComposeData.NeedItemList[i]);
        }
    }
    /// <summary>
    /// Passing a null item clears each slot from iIndex to the end.
    /// </summary>
    private void DisplayNull(int iIndex)
    {
        for (int i = iIndex; i < hdlItemStuff.Count; i++)
        {
            hdlItemStuff[i].Display((ActorItem)null);
        }
    }
    public void OnClickCompose()
    {
        CClientSendMessage.SendGuildItemCompose(mCacheComposeData);
    }
    #endregion
}
