/*
 * Confirmation dialog for resetting a hero's godhood. The owner sets the confirm action through
 * OnClickConfirm, and cancel only hides the dialog.
 */
using UnityEngine;

public class UIHeroGodhoodChangeHandler : UIHandler
{

    public BoxCollider btnCancel;
    public BoxCollider btnConfirm;

    public UILabel labCost;

    public System.Action OnClickConfirm
    {
        // Each assignment wires the given action to the confirm button through SetOnClick.
        set { SetOnClick(btnConfirm, value); }
    }

	// Use this for initialization
	void Start () {
        SetOnClick(btnCancel, new System.Action(Disable));

        Disable();
	}



    public void Display()
    {
        gameObject.SetActive(true);    
    }
}
