/*
 * Fills a scroll view with item icons. Each item clones the hidden template under the template's
 * parent. After all clones are made, a coroutine waits until the end of the frame before resetting
 * the scroll position, so that the layout includes the new children.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class UIBattleScrollHandler : UIHandler
{
    public GameObject contentTemplate;
    public UIScrollView uiScrollView;

    private List<GameObject> mItemObjectList = new List<GameObject>();

    #region Unity
    public override void CheckUIObject() { }

    public void Awake()
    {
        // Without a template nothing can be cloned, so the component disables itself and logs an
        // error.
        if (contentTemplate == null)
        {
            Debug.LogError("沒有設定樣板(GameObject)，可能會無法產生新的GameObject");
            this.enabled = false;
            return;
        }
        // The template stays hidden so that only the clones are visible.
        contentTemplate.SetActive(false);
    }
    #endregion

    public void AddItem( ActorItem[] iItems )
    {
        // Each item gets its own clone. A null handler from CreateNewItem means the clone was
        // rejected, and that item is skipped.
        foreach (ActorItem item in iItems)
        {
            UIItemBagIconHandler handler = CreateNewItem();
            if (handler != null)
            {
                handler.Display(item);
            }
        }
        StartCoroutine(UIScrollViewResetPosition());
    }

    IEnumerator UIScrollViewResetPosition()
    {
        yield return new WaitForEndOfFrame();
        if (uiScrollView != null)
        {
            uiScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// A clone without a UIWidget is destroyed and null is returned. Accepted clones are activated
    /// and kept in mItemObjectList.
    /// </summary>
    private UIItemBagIconHandler CreateNewItem()
    {
        GameObject go = NGUITools.AddChild(contentTemplate.transform.parent.gameObject, contentTemplate);
        UIWidget widget = go.GetComponent<UIWidget>();
        if (widget == null)
        {
            Debug.LogError("Scroll的context不能沒有UIWidget");
            GameObject.Destroy(go);
            return null;
        }

        go.SetActive(true);
        mItemObjectList.Add(go);
        UIItemBagIconHandler showItem = go.GetComponent<UIItemBagIconHandler>();

		if (showItem == null) 
		{
			Debug.LogError("UIBattleScrollHandler的Item中找不到UIItemBagIconHandler ");
		}

        // Each clone is set to show the item's name and amount.
        showItem.State = UIItemBagIconHandler.eState.NameAndAmount;

        return showItem;
    }

}
