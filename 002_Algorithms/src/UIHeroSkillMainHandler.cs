/*
 * Coordinates the hero talent screen: the skill tree, the three equipped slots, a selection popup,
 * the detail panel and a reset dialog. Start wires each child's callbacks to methods here and
 * subscribes to three MsgHandler result events, which OnDestroy removes. User actions send
 * operate, learn or reset requests through CClientSendMessage. The matching result event then
 * refreshes the currency labels and the affected panels. Selection is kept in step in both
 * directions: toggling a tree cell highlights the matching slot, and toggling a slot shows its
 * talent in the detail panel and highlights its tree cell.
 */
using UnityEngine;

public class UIHeroSkillMainHandler : UIHandler
{
	#region Variable
	
	public BoxCollider btnClose;
	
	public UILabel labCoinGold;
	public UILabel labCoinSilver;
	public UILabel labFightValue;

	public UILabel labCount;
	public BoxCollider btnReset;
	
	public UIHeroSkillTreeScrollHandler handlerSkillTree;
	
	public UIHeroSkillGroupHandler handlerSkillGroup;
	
	public UIHeroSkillSelectHandler handlerSkillSelect;
	
	public UIHeroSkillDetailHandler handlerSkillDetail;

	public UIHeroSkillResetHandler handlerSkillReset;
	
	private GameHero mCacheHero;

	#endregion
	
	#region Action
	
	public event System.Action OnClickClose;

	#endregion

	#region UI

	void Start()
	{
		Singleton<MsgHandler>.Instance.SkillOperateResult += OnOperateSkillFinish;
		Singleton<MsgHandler>.Instance.SkillResetResult += OnResetSkillFinish;
		Singleton<MsgHandler>.Instance.SkillLearnResult += OnLearnSkillFinish;
		
		// Disable is added before the close button is registered, so the button both hides this
		// screen and runs any handlers already subscribed.
		OnClickClose += Disable;
		SetOnClick (btnClose, OnClickClose ,eEventDelegateType.Delegate);
		SetOnClick(btnReset, OnClickResetSkill ,eEventDelegateType.Delegate);

		handlerSkillGroup.State = UIHeroSkillIconHandler.eState.Add;
		handlerSkillGroup.IsCanNone = true;
		// An empty slot opens the selection popup with no current skill.
		handlerSkillGroup.OnAdd = (_iPart) => {
			
			OnClickSkillGroup(_iPart, null);
		};
		handlerSkillGroup.OnSwitch = OnClickSkillGroup;
		handlerSkillGroup.OnToggle = OnToggleSkillGroup;
			
		handlerSkillSelect.OnSelsct = OnSelectSkill;
		
		// Must be Talent because the detail panel's talent branch fills the cost and the learn
		// button.
		handlerSkillDetail.State = UIHeroSkillDetailHandler.eState.Talent;
		handlerSkillDetail.OnClickConfirm = OnClickLearnSkill;

		handlerSkillTree.OnToggle = OnToggleSkillTree;

		handlerSkillReset.OnClickConfirm = OnConfirmResetSkill;

		Disable();
	}

	void OnDestroy()
	{
		Singleton<MsgHandler>.Instance.SkillOperateResult -= OnOperateSkillFinish;
		Singleton<MsgHandler>.Instance.SkillResetResult -= OnResetSkillFinish;
		Singleton<MsgHandler>.Instance.SkillLearnResult -= OnLearnSkillFinish;
	}

	#endregion

	#region Display

	public void Display(GameHero iHero)
	{
		if (IsNull (iHero)){return;}

		// A full rebuild happens only when the hero changes. The same hero only gets its values
		// refreshed before the screen is shown.
		if (mCacheHero != iHero)
		{
			mCacheHero = iHero;

			Display ();
		}

		DisplayValue ();

		base.gameObject.SetActive (true);
	}

	private void Display()
	{
		handlerSkillTree.Display (mCacheHero.GetTalentSkillList ());

		e_type_skill_usePos part = handlerSkillGroup.Display(mCacheHero);
		
		// With no equipped skill the detail panel is hidden. Otherwise the first occupied slot is
		// selected.
		if (part == e_type_skill_usePos.pos_none)
		{
			handlerSkillDetail.Disable ();
		}
		else
		{
			handlerSkillGroup.ActiveToggle (part);
		}
	}

	private void DisplayValue()
	{
		// The gold label shows the sum of Money1 and Money2. For example, 100 and 20 shows 120.
		SetText (labCoinGold, GameWorld.MyGuild.Money1 + GameWorld.MyGuild.Money2);
		SetText (labCoinSilver, GameWorld.MyGuild.Money3);
		SetText (labCount, mCacheHero.RemainTalentPoint);
		SetText (labFightValue, mCacheHero.GetCombatAmount ());
	}
	
	private void OnToggleSkillTree(TalentSkill iSkill, bool iActive)
	{
		// Deactivation events are ignored. The method returns early when the detail panel already
		// shows this talent, so repeated toggle events for the same talent do not redraw it.
		if (!iActive){return;}

		if (handlerSkillDetail.CacheSkill == iSkill){return;}

		handlerSkillDetail.Display (iSkill);
		
		// The equipped skill that matches this talent is highlighted among the slots. If none
		// matches, ActiveToggle clears every slot toggle.
		ActorSkill actorSkill = iSkill.GetHeroSkill (iSkill.SkillID);

		handlerSkillGroup.ActiveToggle (actorSkill);
	}

	private void OnToggleSkillGroup(e_type_skill_usePos iPart, ActorSkill iSkill)
	{
		// Looks up the talent that belongs to the slot's skill by ID. The guard below skips a
		// redraw when the panel already shows it.
		TalentSkill talentSkill = mCacheHero.GetTalentSkill (iSkill.SkillID);

		if (handlerSkillDetail.CacheSkill != null && handlerSkillDetail.CacheSkill == talentSkill)
		{
			return;
		}

		handlerSkillDetail.Display (talentSkill);
		
		handlerSkillTree.ActiveToggle (talentSkill);
	}

	private void OnClickSkillGroup(e_type_skill_usePos iPart, ActorSkill iSkill)
	{			
		// Lists the hero's actively usable skills, passing the slot's current skill ID, or 0 for
		// an empty slot. The popup is placed at the slot icon's position.
		handlerSkillSelect.Display (mCacheHero.GetActivelySkillList(iSkill != null ? iSkill.SkillID : 0).ToArray (), handlerSkillGroup.GetIconHandler(iPart).handle.trans.position);
	}
	
	private void OnSelectSkill(ActorSkill iSkill)
	{
		// The target slot is the one recorded when a slot was last clicked.
		CClientSendMessage.SendSkillOperate (mCacheHero, handlerSkillGroup.SelectedPart, iSkill.SkillID);
	}
	
	private void OnOperateSkillFinish()
	{
		DisplayValue ();
		
		handlerSkillGroup.Display (mCacheHero);

		// The slots are redrawn first, so the detail panel shows the talent of whatever skill now
		// sits in the selected slot.
		TalentSkill talentSkill = mCacheHero.GetTalentSkill (handlerSkillGroup.SelectedSkill.SkillID);

		handlerSkillDetail.Display (talentSkill);
		
		handlerSkillSelect.Disable ();
	}

	private void OnClickResetSkill()
	{
		// The reset dialog is shown with a cost of 0.
		handlerSkillReset.Display (0);
	}

	private void OnConfirmResetSkill()
	{
		CClientSendMessage.SendSkillReset (mCacheHero);
	}

	private void OnResetSkillFinish()
	{
		Display ();

		DisplayValue ();

		// Redraws the same talent. The TalentSkill overload resets its table data before
		// rendering.
		handlerSkillDetail.Display ((TalentSkill)handlerSkillDetail.CacheSkill);

		handlerSkillReset.Disable ();
	}

	private void OnClickLearnSkill(ActorSkill iSkill)
	{
		CClientSendMessage.SendSkillLearn (mCacheHero, iSkill.SkillID);
	}

	private void OnLearnSkillFinish()
	{
		DisplayValue ();

		// Refreshes the learned cell and the detail panel, then rebuilds the whole tree. The
		// rebuild clears every toggle, so the learned talent's cell is selected again afterwards.
		handlerSkillTree.UpdateCell ((TalentSkill)handlerSkillDetail.CacheSkill);

		handlerSkillDetail.Display ((TalentSkill)handlerSkillDetail.CacheSkill);

		handlerSkillTree.Display (mCacheHero.GetTalentSkillList ());

		handlerSkillTree.ActiveToggle ((TalentSkill)handlerSkillDetail.CacheSkill);
	}

	#endregion
}
