/*
 * A confirmation dialog for a talent reset. It shows a cost, hides itself on close, and forwards
 * confirm clicks to OnClickConfirm. It starts hidden.
 */
using UnityEngine;

public class UIHeroSkillResetHandler : UIHandler
{
	public BoxCollider btnClose;
	public BoxCollider btnConfirm;

	public UILabel labMoney;

	public System.Action OnClickConfirm
	{
		set
		{
			SetOnClick (btnConfirm, value,eEventDelegateType.Delegate);
		}
	}

	void Start()
	{
		SetOnClick (btnClose, () => {
		
			Disable();
		},eEventDelegateType.Delegate);

		Disable ();
	}

	public void Display(int iMoney)
	{
		SetText (labMoney, eGameText.NEGATIVE, iMoney);

		gameObject.SetActive (true);
	}
}
