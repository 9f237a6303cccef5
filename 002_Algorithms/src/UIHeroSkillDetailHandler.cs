/*
 * Shows a skill's icon, name and description in a panel; in Talent state it also shows the current
 * and next values, a cost, and a confirm button whose look depends on the talent's learning state.
 * Callers set State first and then call one of the Display overloads. Each overload stores the
 * skill in mCacheSkill before the shared parameterless Display renders it and activates the
 * object. The confirm and cancel callbacks receive whatever skill is cached when the click
 * happens, not the skill that was present when the callback was assigned.
 */
using UnityEngine;

public class UIHeroSkillDetailHandler : UIHandler
{
	#region Interface

	/// <summary>
	/// Picks which fields Display fills. Simple fills only the info text. Talent also fills the
	/// values, the cost, the extended line and the confirm button.
	/// </summary>
	public enum eState
	{
		Simple,
		Talent,
	}

	#endregion

	#region Variable

	public UISprite sprIcon;
	public UILabel labName;

	public UILabel labInfo;
	public UILabel labInfoExtend;

	public UILabel labValue;
	public UILabel labValueNext;

	public UILabel labMoney;

	public BoxCollider btnConfirm;
	public GameObject goBtnConfirm;
	public UISprite sprBtnConfirm;
	/// <summary>
	/// Found in ExtendUI on the same object as sprBtnConfirm, when that sprite is set.
	/// </summary>
	private UITextFormat sprBtnConfirmFormat;
	public UILabel labBtnConfirm;
	/// <summary>
	/// Supplies the confirm label text by index: 0 for learning, 1 for levelling up.
	/// </summary>
	private UITextFormat labBtnConfirmFormat;

	public BoxCollider btnCancel;

	public float displayTime = 3f;
	
	/// <summary>
	/// The skill last given to a Display overload. The click callbacks and CacheSkill read it.
	/// </summary>
	private ActorSkill mCacheSkill;

	#endregion

	#region 

	protected override void ExtendUI ()
	{
		if (labBtnConfirm != null)
		{
			labBtnConfirmFormat = labBtnConfirm.GetComponent<UITextFormat>();
		}
		if (sprBtnConfirm != null)
		{
			sprBtnConfirmFormat = sprBtnConfirm.GetComponent<UITextFormat>();
		}
	}

	#endregion

	#region Property

	public eState State { get; set; }
	
	/// <summary>
	/// This property can only be set. Each assignment registers a click handler through SetOnClick,
	/// and null values are ignored.
	/// </summary>
	public System.Action<ActorSkill> OnClickConfirm
	{
		set
		{
			if (btnConfirm != null && value != null)
			{
				SetOnClick(btnConfirm, () =>
				{
					value(mCacheSkill);
				},eEventDelegateType.Delegate);
			}
		}
	}

	public System.Action<ActorSkill> OnClickCancel
	{
		set
		{
			if (btnCancel != null && value != null)
			{
				SetOnClick(btnCancel, () =>
				{
					value(mCacheSkill);
				} ,eEventDelegateType.Delegate);
			}
		}
	}

	public ActorSkill CacheSkill
	{
		get{return mCacheSkill;}
	}

	#endregion

	#region UI

	void Start()
	{
		ExtendUI();
		Disable();
	}

	#endregion

	#region Display
	
	/// <summary>
	/// 直接在世界坐标显示
	/// </summary>
	public void Display(ActorSkill iSkill, Vector3 iPosition)
	{
		// Stored before moving the panel so that the shared Display renders this skill.
		mCacheSkill = iSkill;
		transform.position = iPosition;
		Display();
	}

	public void Display(TalentSkill iSkill)
	{
		if (IsNull(iSkill)){return;}

		// Table data is refreshed before caching so that the values and the state read in Display
		// are current.
		iSkill.ResetTableData();

		mCacheSkill = iSkill;
		Display();
	}
	
	public void Display()
	{
		if (sprIcon != null)
		{
			SetTexture(sprIcon, mCacheSkill.GetIcon ());
		}
		
		SetText(labName, mCacheSkill.GetName());
		
		switch (State)
		{
		case eState.Simple:
			SetText(labInfo, mCacheSkill.GetInfo());
			break;
		case eState.Talent:
			// Talent state casts the cached skill to TalentSkill. It therefore needs the
			// TalentSkill overload, while the Vector3 overload, which accepts any ActorSkill,
			// suits Simple state.
			SetText(labInfo, ((TalentSkill)mCacheSkill).GetInfo());
			
			SetText(labValue, mCacheSkill.GetDetail());
			SetText(labValueNext, mCacheSkill.GetNextDetail());
			// The cost comes from the skill's third money value and is shown with the NEGATIVE
			// text format.
			SetText(labMoney, eGameText.NEGATIVE, mCacheSkill.GetMoney3());
			
			TalentSkill.TalentSkillState state = ((TalentSkill)mCacheSkill).GetTalentState();
			
			// Learn and LevelUp show the confirm button with their own label format and sprite.
			// The other three states hide the button and put either a reason or nothing in the
			// extended line.
			switch (state)
			{
			case TalentSkill.TalentSkillState.Learn:
				SetText(labInfoExtend, string.Empty);
				SetText(labBtnConfirm, labBtnConfirmFormat.GetFormat(0));
				SetTexture(sprBtnConfirm, 1801002);
				sprBtnConfirm.MakePixelPerfect();
				goBtnConfirm.SetActive(true);
				break;
			case TalentSkill.TalentSkillState.LevelUp:
				SetText(labInfoExtend, string.Empty);
				SetText(labBtnConfirm, labBtnConfirmFormat.GetFormat(1));
				SetTexture(sprBtnConfirm, 1801003);
				sprBtnConfirm.MakePixelPerfect();
				goBtnConfirm.SetActive(true);
				break;
			case TalentSkill.TalentSkillState.UnEnoughPoint:
				// A fixed message is shown when there are not enough points.
				SetText(labInfoExtend, "技能点不足");
				goBtnConfirm.SetActive(false);
				break;
			case TalentSkill.TalentSkillState.MaxLevel:
				SetText(labInfoExtend, string.Empty);
				goBtnConfirm.SetActive(false);
				break;
			case TalentSkill.TalentSkillState.UnEnoughContidion:
				// For an unmet condition, the skill supplies its own condition text.
				SetText(labInfoExtend, ((TalentSkill)mCacheSkill).GetConditionInfo());
				goBtnConfirm.SetActive(false);
				break;
			}
			break;
		}

		gameObject.SetActive(true);
	}

	#endregion
}
