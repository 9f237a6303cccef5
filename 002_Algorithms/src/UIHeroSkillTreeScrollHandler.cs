/*
 * Lays out the talent tree. It sorts the talents by Position and expands them into a dense list in
 * which index i holds the talent at position i + 1, or null for a gap. It then creates that many
 * cells and maps each non-null talent to its cell in mSkillList. UpdateCell and ActiveToggle use
 * this map to redraw or select one cell without a rebuild.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroSkillTreeScrollHandler : UIScrollViewHandler
{
	public UIHeroSkillTreeCellHandler cell;
	
	private Dictionary<TalentSkill, UIHeroSkillTreeCellHandler> mSkillList = new Dictionary<TalentSkill, UIHeroSkillTreeCellHandler>();

	private int mMaxPos;

	public System.Action<TalentSkill, bool> OnToggle {get;set;}
	
	public void Display(List<TalentSkill> iSkillList)
	{
		List<TalentSkill> tree = GetTree (iSkillList);

		// The cell count equals the highest position, not the number of talents.
		UIHeroSkillTreeCellHandler[] skillIcons = this.UpdateChildCount<UIHeroSkillTreeCellHandler>(grid,  tree.Count, cell);

		if (skillIcons == null){return;}
		
		// The map is rebuilt every time, because cells may now hold different talents.
		mSkillList.Clear ();

		mMaxPos = 0;

		for (int i = 0; i < skillIcons.Length; i++)
		{
			if (tree[i] != null)
			{
				mSkillList.Add(tree[i], skillIcons[i]);
			}

			skillIcons[i].OnToggle = OnToggle;
			// The toggle is cleared before redrawing, so no cell stays selected after a rebuild.
			skillIcons[i].DisableToggle();

			skillIcons[i].Display(tree[i]);
		}

		mMaxPos = tree.Count;
		
		grid.repositionNow = true;
		
		bar.value = 0;
	}

	private List<TalentSkill> GetTree(List<TalentSkill> iSkillList)
	{
		System.Comparison<TalentSkill> Comparison = (_iS1, _iS2) => {
			
			if (_iS1.Position < _iS2.Position)
			{
				return -1;
			}
			else if (_iS1.Position == _iS2.Position)
			{
				return 0;
			}
			else
			{
				return 1;
			}
		};

		// Sorts the caller's list in place.
		iSkillList.Sort (Comparison);

		// For example, positions 1, 2 and 4 give a total of 4 and a tree of talent 1, talent 2,
		// null, talent 4. An empty list gives a total of 0 and no cells.
		int total = iSkillList.Count < 1 ? 0 : iSkillList[iSkillList.Count - 1].Position;

		List<TalentSkill> tree = new List<TalentSkill> ();

		for (int i = 1; i <= total; i++)
		{
			// If two talents share a position, Find returns the first, so only one of them
			// appears.
			TalentSkill result = iSkillList.Find (_iSkill => {

				return _iSkill.Position == i;
			});

			tree.Add(result);
		}

		return tree;
	}

	public void UpdateCell(TalentSkill iSkill)
	{
		if (mSkillList.ContainsKey (iSkill))
		{
			mSkillList[iSkill].Display();
		}
	}

	public void ActiveToggle(TalentSkill iSkill)
	{
		if (IsNull (iSkill)){return;}

		if (mSkillList.ContainsKey (iSkill))
		{
			mSkillList[iSkill].ActiveToggle();
		}
	}
}
