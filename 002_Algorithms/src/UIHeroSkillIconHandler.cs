/*
 * A single skill icon that can act as a button. It caches the skill passed to Display, shows that
 * skill's sprite, and in Add state enables the add collider only while no skill is present. The
 * callbacks assigned through its set-only properties all read mCacheSkill at the moment they fire.
 */
using UnityEngine;

public class UIHeroSkillIconHandler : UIHandler
{
	#region Interface
	
	public enum eState
	{
		Icon,
		Add,
	}
	
	#endregion
	
	#region Variable
	
	public UIToggle toggle;
	public BoxCollider btnSwitch;
	public BoxCollider btnAdd;
	public UISprite icon;
	public Transform transSkillBox;
	
	private ActorSkill mCacheSkill;
	
	#endregion
	
	#region Property
	
	public eState State {get;set;}

	public System.Action OnAdd
	{
		set
		{
			if (btnAdd != null)
			{
				SetOnClick(btnAdd, value ,eEventDelegateType.Delegate);
			}
		}
	}

	/// <summary>
	/// Each assignment registers a handler that passes the cached skill.
	/// </summary>
	public System.Action<ActorSkill> OnSwitch
	{
		set
		{
			SetOnClick(btnSwitch, () => {
				
				value(mCacheSkill);
			},eEventDelegateType.Delegate);
		}
	}

	public System.Action<ActorSkill, bool> OnToggle
	{
		set
		{
			// Only the first handler is installed. Later assignments are ignored while onChange
			// already holds a delegate.
			if (toggle != null && toggle.onChange.Count == 0 && value != null)
			{
				SetEventDelegate(toggle.onChange, () => {
					
					value(mCacheSkill, toggle.value);
				},eEventDelegateType.Delegate);
			}
		}
	}

	public ActorSkill CacheSkill
	{
		get{return mCacheSkill;}
	}

	#endregion

	#region Display

	public void Display(ActorSkill iSkill)
	{
		// The sprite is reloaded only when the skill reference changes. A repeated Display with
		// the same skill just reapplies visibility.
		if (mCacheSkill != iSkill)
		{
			mCacheSkill = iSkill;
			
			if (mCacheSkill != null)
			{
				SetTexture(icon, mCacheSkill.GetIcon ());
			}
		}
		
		switch (State)
		{
		case eState.Icon:
			// The icon is hidden whenever there is no skill, in both states.
			icon.gameObject.SetActive (mCacheSkill != null);
			break;
		case eState.Add:
			icon.gameObject.SetActive (mCacheSkill != null);
			// In Add state, clicking to add works only on an empty icon.
			btnAdd.enabled = mCacheSkill == null;
			break;
		}
	}

	public void ActiveToggle()
	{
		if (toggle == null){return;}
		
		toggle.value = true;
	}

	public void InactiveToggle()
	{
		if (toggle == null){return;}
		
		// optionCanBeNone is set first so that the toggle can be switched off even inside a toggle
		// group.
		toggle.optionCanBeNone = true;
		toggle.value = false;
	}

	#endregion
}
