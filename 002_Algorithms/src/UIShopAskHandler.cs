/*
 * Small dialog shown by Display and hidden by Disable or its close button. The prepaid button
 * calls whatever action was last assigned.
 */
using UnityEngine;
/// <summary>
/// UIShopAskHandler
/// </summary>
public class UIShopAskHandler : UIHandler
{
    #region UI
    public BoxCollider btnClose;
    public BoxCollider btnPrepaid;
    public UILabel labtext;
    public UILabel labPrepaid;
    #endregion

    void Start()
    {
        SetOnClick(btnClose, new System.Action(Disable));
    }

    public System.Action OnClickPrepaid
    {
        set
        {
            SetOnClick(btnPrepaid, () => { value(); });
        }
    }

    public void Display()
    {
        gameObject.SetActive(true);
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }
}
