/*
 * One cell of the talent tree grid. It shows a talent's icon, its level as current over maximum in
 * a colour chosen from the talent state, and a line toward the talent returned by GetPreLineSkill.
 * A null talent marks an empty grid position and only hides the cell's button. Positions are
 * 1-based in rows of five, and the line direction comes from comparing the rows of the two
 * positions.
 */
using UnityEngine;

public class UIHeroSkillTreeCellHandler : UIHandler
{
	public enum eDirection
	{
		None,
		Right,
		Left,
		Up,
		Down,
	}

	public UIToggle toggle;
	public BoxCollider btn;
	
	public UISprite icon;
	
	public UILabel labValue;
	public UILabel labTotal;
	
	public UISprite lineRight;
	public UISprite lineRightActive;
	public UISprite lineLeft;
	public UISprite lineLeftActive;
	public UISprite lineUp;
	public UISprite lineUpActive;
	public UISprite lineDown;
	public UISprite lineDownActive;

	private TalentSkill mCacheSkill;

	public System.Action<TalentSkill, bool> OnToggle
	{
		set
		{
			// Only the first handler is installed. Later assignments are ignored while onChange
			// already holds a delegate.
			if (toggle.onChange.Count == 0 && value != null)
			{
				SetEventDelegate(toggle.onChange, () => {
					
					value(mCacheSkill, toggle.value);
				},eEventDelegateType.Delegate);
			}
		}
	}

	/// <summary>
	/// Hides only the button object, so an empty position keeps its slot in the grid.
	/// </summary>
	private void Disable()
	{
		btn.gameObject.SetActive (false);
	}

	public void Display(TalentSkill iSkill)
	{
		mCacheSkill = iSkill;

		Display ();
	}

	public void Display()
	{
		if (mCacheSkill == null)
		{
			Disable();
			return ;
		}
		
		SetTexture(icon, mCacheSkill.GetIcon());

		int curLv = mCacheSkill.GetCurLevel();
		int maxLv = mCacheSkill.MaxLevel;
		
		eColor colorCode = GetColorCode(curLv, maxLv);
		
		// A locked talent below its maximum hides its numbers and grays the icon. Otherwise the
		// numbers use the state colour and the icon is white.
		if (mCacheSkill.IsLock() && !mCacheSkill.IsMaxLevel())
		{
			SetText(labValue, string.Empty);
			SetText(labTotal, string.Empty);

			SetColor(icon, eColor.Gray, 1);
		}
		else
		{
			SetText(labValue, colorCode, curLv);
			// The maximum is shown through the DIVISION text format.
			SetText(labTotal, colorCode, eGameText.DIVISION, maxLv);

			SetColor(icon, eColor.White, 1);
		}

		DisplayLine ();

		btn.gameObject.SetActive (true);
	}

	public void DisableToggle()
	{
		// optionCanBeNone is set first so that the toggle can be switched off.
		toggle.optionCanBeNone = true;
		toggle.value = false;
	}

	public void ActiveToggle()
	{
		toggle.value = true;
	}

	private eColor GetColorCode(int iCurLv, int iMaxLv)
	{
		TalentSkill.TalentSkillState state = mCacheSkill.GetTalentState ();

		// Learn and LevelUp give green, MaxLevel gives gray and UnEnoughPoint gives red. Any other
		// state, such as UnEnoughContidion, falls through to gray.
		switch (state)
		{
		case TalentSkill.TalentSkillState.Learn:
		case TalentSkill.TalentSkillState.LevelUp:
			return eColor.Green;
		case TalentSkill.TalentSkillState.MaxLevel:
			return eColor.Gray;
		case TalentSkill.TalentSkillState.UnEnoughPoint:
			return eColor.Red;
		}

		return eColor.Gray;
	}

	private void DisplayLine()
	{
		// All lines are hidden first so that a reused cell does not keep an earlier direction.
		HideAllLine ();

		TalentSkill prevSkill = mCacheSkill.GetPreLineSkill ();
		
		// A talent with no predecessor shows no line.
		if (prevSkill == null){return;}

		bool isLock = mCacheSkill.IsLock ();

		switch (GetLineDirection (mCacheSkill, prevSkill))
		{
		case eDirection.Right:
			lineRight.gameObject.SetActive(true);
			// The active overlay is drawn over the base line only while this talent is unlocked.
			lineRightActive.gameObject.SetActive (!isLock);
			break;
		case eDirection.Left:
			lineLeft.gameObject.SetActive(true);
			lineLeftActive.gameObject.SetActive (!isLock);
			break;
		case eDirection.Up:
			lineUp.gameObject.SetActive(true);
			lineUpActive.gameObject.SetActive (!isLock);
			break;
		case eDirection.Down:
			lineDown.gameObject.SetActive(true);
			lineDownActive.gameObject.SetActive (!isLock);
			break;
		}
	}

	private eDirection GetLineDirection(TalentSkill iFrom, TalentSkill iTo)
	{
		if (iTo == null){return eDirection.None;}		

		// iFrom is this cell's talent and iTo is its predecessor, so the direction points toward
		// the predecessor.
		int from = iFrom.Position;
		int to = iTo.Position;

		if (to > from)
		{
			// The row is (position - 1) / 5, so positions 1 to 5 are row 0 and 6 to 10 are row 1.
			// From 3 to 4 is the same row, giving Right. From 3 to 8 compares row 0 with row 1,
			// giving Down.
			if ((to - 1) / 5 == (from - 1) / 5)
			{
				return eDirection.Right;
			}
			
			return eDirection.Down;
		}
		
		// With to not greater than from: from 4 to 3 gives Left, and from 8 to 3 gives Up.
		if ((to - 1) / 5 == (from - 1) / 5)
		{
			return eDirection.Left;
		}
		
		return eDirection.Up;
	}

	private void HideAllLine()
	{
		lineUp.gameObject.SetActive (false);
		lineUpActive.gameObject.SetActive (false);
		
		lineLeft.gameObject.SetActive (false);
		lineLeftActive.gameObject.SetActive (false);
		
		lineRight.gameObject.SetActive (false);
		lineRightActive.gameObject.SetActive (false);
		
		lineDown.gameObject.SetActive (false);
		lineDownActive.gameObject.SetActive (false);
	}
}
