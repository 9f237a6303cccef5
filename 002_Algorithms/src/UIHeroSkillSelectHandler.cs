/*
 * A popup that lists the skills a slot can switch to. It builds one icon per skill in its scroll
 * grid, gives each icon the OnSelsct callback, and moves the box to the given position. Closing
 * the popup hides it, and it starts hidden.
 */
using UnityEngine;

public class UIHeroSkillSelectHandler : UIScrollViewHandler
{
	#region Variable
	
	public UIHeroSkillIconHandler cell;
	
	public BoxCollider btnClose;

	public GameObject goBox;
	
	#endregion
	
	#region Property

	/// <summary>
	/// 切技能时，需要iSkill
	/// </summary>
	public System.Action<ActorSkill> OnSelsct
	{
		get;set;
	}
	
	#endregion

	#region UI

	void Start()
	{
		SetOnClick(btnClose, () => {
			
			Disable();
		},eEventDelegateType.Delegate);
		
		Disable ();
	}
	
	#endregion

	#region Display

	public void Display(ActorSkill[] iSkillList, Vector3 iPosition)
	{
		Display (iSkillList);

		// Keeps the popup's own z so that only x and y follow the slot.
		goBox.transform.position = new Vector3 (iPosition.x, iPosition.y, transform.position.z);

		gameObject.SetActive (true);
	}

	private void Display(ActorSkill[] iSkillList)
	{	
		UIHeroSkillIconHandler[] skillIcons = this.UpdateChildCount<UIHeroSkillIconHandler>(grid,  iSkillList.Length, cell);
		
		if (skillIcons == null){return;}
		
		for (int i = 0; i < skillIcons.Length; i++)
		{
			int index = i;

			// Each icon passes its cached skill to OnSelsct when clicked. This assignment runs on
			// every rebuild.
			skillIcons[i].OnSwitch = OnSelsct;
			skillIcons[i].Display(iSkillList[index]);
		}
		
		// The grid is repositioned because the child count may have changed.
		grid.repositionNow = true;
		
		gameObject.SetActive (true);
	}
	
	#endregion
}
