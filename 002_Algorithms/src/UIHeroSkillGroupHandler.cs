/*
 * Manages three skill-slot icons, one for each of pos_skill1 to pos_skill3, through
 * GetIconHandler. Display fills the slots from a hero and returns the first occupied slot. A click
 * on an icon records its slot in mSelectedPart and makes that slot the only active toggle. It then
 * raises OnSwitch and OnToggle for an occupied slot, or OnAdd for an empty one. SelectedSkill
 * reads the skill cached by the icon of the recorded slot.
 */
using UnityEngine;

public class UIHeroSkillGroupHandler : UIHandler
{
	public UIHeroSkillIconHandler2 handlerSkillIcon1;
	public UIHeroSkillIconHandler2 handlerSkillIcon2;
	public UIHeroSkillIconHandler2 handlerSkillIcon3;

	/// <summary>
	/// Only the icon click handler sets this. Neither ActiveToggle overload changes it.
	/// </summary>
	private e_type_skill_usePos mSelectedPart;

	#region Property
	
	public UIHeroSkillIconHandler.eState State { get; set; }
	
	public System.Action<e_type_skill_usePos> OnAdd {get;set;}

	public System.Action<e_type_skill_usePos, ActorSkill> OnSwitch { get; set; }

	public System.Action<e_type_skill_usePos, ActorSkill> OnToggle {get;set;}

	/// <summary>
	/// This property can only be set. The value is applied to each of the three toggles, and a
	/// missing toggle is skipped.
	/// </summary>
	public bool IsCanNone
	{
		set
		{
			ToDoAllIcon ((_iEnum) => {

				UIToggle toggle = GetIconHandler (_iEnum).handle.toggle;

				if (toggle == null){return;}

				toggle.optionCanBeNone = value;
			});
		}
	}
	#endregion

	public e_type_skill_usePos SelectedPart
	{
		get{return mSelectedPart;}
	}

	public ActorSkill SelectedSkill
	{
		get{return GetIconHandler (mSelectedPart).handle.cacheValue.actorSkill;}
	}

	#region Display

	/// <summary>
	/// Click handlers are wired once at startup. Later Display calls only change what the icons
	/// show.
	/// </summary>
	void Start()
	{
		ToDoAllIcon ((_iEnum) => {
			
			SetOnClickIcon (_iEnum);
		});
	}

	public e_type_skill_usePos Display(GameHero iHero)
	{
		if (IsNull (iHero)){return e_type_skill_usePos.pos_none;}

		// Stays pos_none when the hero has no skill in any slot. Otherwise the first occupied slot
		// in the order 1, 2, 3 wins. For example, if slot 1 is empty and slots 2 and 3 are filled,
		// the method returns pos_skill2.
		e_type_skill_usePos part = e_type_skill_usePos.pos_none;

		System.Action<e_type_skill_usePos> OnDisplayIcon = (_iEnum) => {
			
			ActorSkill actorSkill = iHero.GetSkillByPos (_iEnum);

			if (part == e_type_skill_usePos.pos_none && actorSkill != null)
			{
				part = _iEnum;
			}

			GetIconHandler (_iEnum).handle.Display (actorSkill);
		};

		ToDoAllIcon (OnDisplayIcon);

		return part;
	}

	private void SetOnClickIcon(e_type_skill_usePos iEnum)
	{
		// Maps the icon's ePart (Part_0 to Part_2) to a slot. Any other part leaves mSelectedPart
		// as it was.
		GetIconHandler (iEnum).handle.onActiveWithEnum = (_iPart, _iSkill) => {

			switch (_iPart)
			{
			case ePart.Part_0:
				mSelectedPart = e_type_skill_usePos.pos_skill1;
				break;
			case ePart.Part_1:
				mSelectedPart = e_type_skill_usePos.pos_skill2;
				break;
			case ePart.Part_2:
				mSelectedPart = e_type_skill_usePos.pos_skill3;
				break;
			}
			
			ActiveToggle (mSelectedPart);

			// For an occupied slot, OnSwitch and then OnToggle both fire with the same slot and
			// skill.
			if (_iSkill.actorSkill != null && OnSwitch != null)
			{
				OnSwitch(mSelectedPart, _iSkill.actorSkill);
			}

			if (_iSkill.actorSkill != null && OnToggle != null)
			{
				OnToggle (mSelectedPart, _iSkill.actorSkill);
			}

			// An empty slot fires only OnAdd.
			if (_iSkill.actorSkill == null && OnAdd != null)
			{
				OnAdd(mSelectedPart);
			}
		};
	}

	/// <summary>
	/// Every toggle is cleared before the chosen one is set, so at most this slot ends up selected.
	/// </summary>
	public void ActiveToggle(e_type_skill_usePos iEnum)
	{
		ToDoAllIcon ((_iEnum) => {
		
			GetIconHandler (_iEnum).handle.toggle.value = false;
		});

		GetIconHandler (iEnum).handle.toggle.value = true;
	}

	/// <summary>
	/// Every toggle is cleared first, so a null skill leaves no slot selected. Matching is by
	/// SkillID, so every slot that holds that ID is switched on.
	/// </summary>
	public void ActiveToggle(ActorSkill iSkill)
	{
		ToDoAllIcon ((_iEnum) => {
			
			GetIconHandler (_iEnum).handle.toggle.value = false;
		});
		
		if (IsNull (iSkill)){return;}

		ToDoAllIcon ((_iEnum) => {
			
			ActorSkill actorSkill = GetIconHandler (_iEnum).handle.cacheValue.actorSkill;
			
			if (actorSkill != null && actorSkill.SkillID == iSkill.SkillID)
			{
				GetIconHandler (_iEnum).handle.toggle.value = true;			
			}
		});
	}

	/// <summary>
	/// The fixed order 1, 2, 3 is what makes Display return the lowest occupied slot.
	/// </summary>
	private void ToDoAllIcon(System.Action<e_type_skill_usePos> iToDo)
	{
		iToDo (e_type_skill_usePos.pos_skill1);
		iToDo (e_type_skill_usePos.pos_skill2);
		iToDo (e_type_skill_usePos.pos_skill3);
	}
	#endregion

	/// <summary>
	/// Returns null for pos_none or any other value.
	/// </summary>
	public UIHeroSkillIconHandler2 GetIconHandler(e_type_skill_usePos iEnum)
	{
		switch (iEnum)
		{
		case e_type_skill_usePos.pos_skill1:
			return handlerSkillIcon1;
		case e_type_skill_usePos.pos_skill2:
			return handlerSkillIcon2;
		case e_type_skill_usePos.pos_skill3:
			return handlerSkillIcon3;
		}

		return null;
	}
}
