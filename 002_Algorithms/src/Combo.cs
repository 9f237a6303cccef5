/*
 * Builds a static registry of combos from two tables. InitAllComboList walks the combo-event table
 * and turns each row into an event subclass chosen by its eventType. It groups the events under
 * Combo objects, creating one the first time a combo id appears. Each new Combo reads its timing
 * and ordered animation list from the combo-settings table. GetComboByID reads the registry; it
 * returns null for unknown ids and before InitAllComboList has run. Attack events also parse a
 * hitbox string into box or sector colliders whose positions and sizes are divided by 100.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Fields shared by every event type; the subclasses add fields specific to each type.
/// </summary>
public class ComboEventBase
{
	public ComboEventType eventType;
	public int eventTime;
	public int comboIndex;
	public int animeID;

	public override string ToString()
	{
		return string.Format(" #animeClip={0}# comboIndex = {1}, eventType = {2}[{3}], eventTime = {4},", animeID, comboIndex, eventType,(int)eventType, eventTime);
	}
}
public class ComboEventAttack : ComboEventBase
{
	public int atkPer;
	public List<ModelCollider> attackRangeList = new List<ModelCollider>();

	//		0, index = 0, ANGLE = 0, X = 100, Y = 0, W = 200, H = 100
	//		1, index = 0, ANGLE = 0, X = 100, Y = 100, radius  = 200, angle = 40

	public void ParseAttackData(string str)
	{
		// Entries are separated by ';'. Each one is a comma list of type, index, start angle, x,
		// y, then width and height for a box or radius and angle for a sector. An exception is
		// caught and logged, and any ranges parsed before it stay in the list.
		try
		{
			string[] itemList = str.Split(';');
			if (itemList == null)
				return;
			for (int i = 0; i < itemList.Length; i++)
			{
				string item = itemList[i];
				if (string.IsNullOrEmpty(item)) continue;

				string[] fList = item.Split(',');
				// Entries with fewer than seven fields are skipped without logging; fields after
				// the seventh are ignored.
				if (fList == null || fList.Length < 7)
					continue;

				int iType = Utility.parseInt(fList[0]);
				// Types other than box and sector add nothing.
				if (iType == (int)ModelColliderType.MctBox)
				{
					BoxModelCollider range = new BoxModelCollider();
					range.index = Utility.parseInt(fList[1]);
					range.startAngle = Utility.parseInt(fList[2]);

					// Values are parsed as int and held as float, so dividing by 100 keeps
					// fractions; 150 becomes 1.5.
					float centerX = Utility.parseInt(fList[3]);
					float centerY = Utility.parseInt(fList[4]);
					float width = Utility.parseInt(fList[5]);
					float height = Utility.parseInt(fList[6]);

					range.x = centerX / 100f;
					range.y = centerY / 100f;
					range.w = width / 100f;
					range.h = height / 100f;

					attackRangeList.Add(range);

				}
				else if (iType == (int)ModelColliderType.MctSector)
				{
					SectorModelCollider range = new SectorModelCollider();
					range.index = Utility.parseInt(fList[1]);
					range.startAngle = Utility.parseInt(fList[2]);

					float x = Utility.parseInt(fList[3]);
					float y = Utility.parseInt(fList[4]);
					float radius = Utility.parseInt(fList[5]);
					int angle = Utility.parseInt(fList[6]);

					range.x = x / 100f;
					range.y = y / 100f;
					range.radius = radius / 100f;
					// The sector's angle is kept unscaled, unlike its position and radius.
					range.angle = angle;

					attackRangeList.Add(range);
				}

			}

		}
		catch (Exception ex)
		{
			Debug.LogError("### Exception Message=" + ex.Message + " StackTrace=" + ex.StackTrace);
		}
	}


	public override string ToString()
	{
		return string.Format("[ComboEventAttack] {0}, atkPer = {1}", base.ToString(), atkPer);
	}
}


public class ComboEventStatus : ComboEventBase
{
	public int bodyTime;
	public int invincibleTime;
	public override string ToString()
	{
		return string.Format("[ComboEventStatus] {0}, bodyTime = {1}, invincibleTime = {2}", base.ToString(), bodyTime,invincibleTime);
	}
}
public class ComboEventDisappear : ComboEventBase
{
	public int disappearTime;
	public override string ToString()
	{
		return string.Format("[ComboEventDisappear] {0}, disappearTime = {1}", base.ToString(), disappearTime);
	}
}
public class ComboEventAnimShift : ComboEventBase
{
	public int shiftX;
	public int shiftY;
	public int speed;
	public override string ToString()
	{
		return string.Format("[ComboEventAnimShift] {0}, shiftX = {1}, shiftY = {2}, speed = {3}", base.ToString(), shiftX, shiftY, speed);
	}
}
public class ComboEventSkillShift : ComboEventBase
{
	public int shiftX;
	public int shiftY;
	public int speed;
	public override string ToString()
	{
		return string.Format("[ComboEventSkillShift] {0}, shiftX = {1}, shiftY = {2}, speed = {3}", base.ToString(), shiftX, shiftY, speed);
	}
}
public class ComboEventEmitter : ComboEventBase
{
	public int atkPer;
	public int emitterID;
	public override string ToString()
	{
		return string.Format("[ComboEventEmitter] {0}, atkPer = {1}, emitterID = {2}", base.ToString(), atkPer, emitterID);
	}
}
public class ComboEventTurnDir : ComboEventBase
{
	public int angle;
	public override string ToString()
	{
		return string.Format("[ComboEventTurnDir] {0}, angle = {1}", base.ToString(), angle);
	}
}


/// <summary>
/// One animation step of a combo: the animation id and its time taken from the settings table.
/// </summary>
sealed class ComboAnimate
{
	public int animeID;
	public int aniTime;

	public override string ToString()
	{
		return string.Format("[ComboAnimate] animeID = {0}, aniTime = {1}", animeID,aniTime);
	}
}

public class Combo
{
    private int m_comboID;
    private int m_comboTime = 0;//动作到此时判断动作完成
	private int m_comboBreakTime = 0;//动作到此时开始判断连招输入

	
	private List<ComboAnimate> comboAnimeList = new List<ComboAnimate>();
	private List<ComboEventBase> comboEventList = new List<ComboEventBase>();


	/// <summary>
	/// Private, so only InitAllComboList creates combos. If there is no settings row, both times
	/// stay 0 and the animation list stays empty.
	/// </summary>
	private Combo(int comboID)
	{
        m_comboID = comboID;
		CSVSkill_combosetting skillComboSetting = CSVSkill_combosetting.GetSkill_combosetting(comboID);
		if(skillComboSetting != null)
		{
			m_comboTime = skillComboSetting.combo_time;
			m_comboBreakTime = skillComboSetting.breakTime;

            string[] aniIDList = null;
			// Ids and times are parallel comma lists. Ids "3,4,5" with times "100,200" give
			// animation 5 a time of 0, and entries that do not parse also become 0.
			if (!Utility.isNullText(skillComboSetting.strani_id_list))
				aniIDList = skillComboSetting.strani_id_list.Trim().Split(',');

			string[] aniTimeList = null;	
			if (!Utility.isNullText(skillComboSetting.strani_time_list))
				 aniTimeList = skillComboSetting.strani_time_list.Trim().Split(',');

			if (aniIDList != null)
			{
				for (int i = 0; i < aniIDList.Length; i++)
				{
					int iAniID = Utility.parseInt(aniIDList[i], 0);
					int iAniTime = 0;
					if (aniTimeList != null && i < aniTimeList.Length)
					{
						iAniTime = Utility.parseInt(aniTimeList[i], 0);

					}


					ComboAnimate animate = new ComboAnimate();
					animate.animeID = iAniID;
					animate.aniTime = iAniTime;
					comboAnimeList.Add(animate);

				}
			}

		}
	}

    private void AddEvent(ComboEventBase comboEvent)
	{
        if (comboEvent == null)
			return;

		comboEventList.Add(comboEvent);
	}

	public ComboEventBase GetComboEventByIndex(int index)
	{
		if (comboEventList == null) return null;
		// An index outside the list returns null instead of throwing.
		if (index < 0 || index >= comboEventList.Count) return null;

		return comboEventList[index];

	}

    public List<ComboEventBase> ComboEventList
    {
        get { return comboEventList;}
    }

    /// <summary>
    /// 默认施法动作ID
    /// </summary>
    public int ComboID
    {
        get { return m_comboID; }
    }

    /// <summary>
    /// 以动作系统为核心，出招的时间，如果招式还没结束，则看这些动作是否被替换，如果是，那就是被打断了，否则，把第一个动作ID返回
    /// </summary>
    public int ComboTime
    {
        get { return m_comboTime; }
    }

	public int BreakTime
	{
		get { return m_comboBreakTime; }
	}

	public int FirstAnimeID
	{
		get
		{
			// The first animation in list order; 0 when the combo has none. EndAnimeID uses the
			// last one instead.
			if (comboAnimeList.Count > 0)
			{
				ComboAnimate animate = comboAnimeList[0];
				if (animate != null)
				{
					return animate.animeID;
				}
			}
			return 0;
		}
	}
	public int EndAnimeID
	{
		get
		{
			if (comboAnimeList.Count > 0)
			{
				ComboAnimate animate = comboAnimeList[comboAnimeList.Count - 1];
				if (animate != null)
				{
					return animate.animeID;
				}
			}
			return 0;
		}
	}

	/// <summary>
	/// 这招里动作的时间(毫秒), 没有这个动作时为0
	/// </summary>
	public int GetAnimeTime(int animeID)
	{
		// If the same animation id appears twice, the first time found is returned.
		foreach (ComboAnimate animate in comboAnimeList)
		{
			if (animate.animeID == animeID)
				return animate.aniTime;
		}
		return 0;
	}

	/// <summary>
	/// Returns the live range list of the earliest attack event in list order, or null when the
	/// combo has no attack event.
	/// </summary>
	public List<ModelCollider> GetFirstAttackColliderList()
	{
		for (int i = 0; i < comboEventList.Count; i++)
		{
			ComboEventBase eventData = comboEventList[i];
			if (eventData == null) continue;

			if (eventData is ComboEventAttack)
			{
				ComboEventAttack attData = eventData as ComboEventAttack;
				return attData.attackRangeList;
			}
		}

		return null;
	}
	


	/// <summary>
	/// Keyed by combo id and shared by every caller; it is filled only by InitAllComboList.
	/// </summary>
	private static Dictionary<int, Combo> allComboList = new Dictionary<int, Combo>();

	public static void InitAllComboList()
	{
		// Clearing first makes a second call rebuild the registry instead of adding duplicate
		// events.
		allComboList.Clear();
        foreach (CSVSkill_combo skillCombo in CSVSkill_combo.CSVDataBase_Skill_combos.Values)
		{

			if (skillCombo == null)	continue;

			int comboID = skillCombo.combo_id;

			ComboEventType eventType = (ComboEventType)skillCombo.eventType;
			ComboEventBase eventData = null;
			// An unknown event type leaves eventData null and the row is skipped. A combo id whose
			// rows are all unknown types therefore gets no Combo.
			switch (eventType)
			{
				case ComboEventType.attackEvent:
					{
						// For attack events only, the range string is parsed into colliders here,
						// when the registry is built.
						eventData = new ComboEventAttack();

						eventData.eventType = eventType;
						eventData.eventTime = skillCombo.eventTime;

                        eventData.comboIndex = skillCombo.combo_index;
						eventData.animeID = skillCombo.anim_id;

						((ComboEventAttack)eventData).ParseAttackData(skillCombo.stratk_ranges);

						((ComboEventAttack)eventData).atkPer = skillCombo.AtkPer;

					}
					break;
				case ComboEventType.statusEvent:
					{
						eventData = new ComboEventStatus();

						eventData.eventType = eventType;
						eventData.eventTime = skillCombo.eventTime;

						eventData.comboIndex = skillCombo.combo_index;
						eventData.animeID = skillCombo.anim_id;

						((ComboEventStatus)eventData).bodyTime = skillCombo.bodyTime;
						((ComboEventStatus)eventData).invincibleTime = skillCombo.invincibleTime;

					}
					break;
				case ComboEventType.disappearEvent:
					{
						eventData = new ComboEventDisappear();

						eventData.eventType = eventType;
						eventData.eventTime = skillCombo.eventTime;

						eventData.comboIndex = skillCombo.combo_index;
						eventData.animeID = skillCombo.anim_id;

						((ComboEventDisappear)eventData).disappearTime = skillCombo.disappearTime;

					}
					break;
				case ComboEventType.animShiftEvent:
					{
						eventData = new ComboEventAnimShift();

						eventData.eventType = eventType;
						eventData.eventTime = skillCombo.eventTime;

						eventData.comboIndex = skillCombo.combo_index;
						eventData.animeID = skillCombo.anim_id;

						((ComboEventAnimShift)eventData).shiftX = skillCombo.shiftX;
						((ComboEventAnimShift)eventData).shiftY = skillCombo.shiftY;

						((ComboEventAnimShift)eventData).speed = skillCombo.speed;

					}
					break;
				case ComboEventType.skillShiftEvent:
					{
						eventData = new ComboEventSkillShift();

						eventData.eventType = eventType;
						eventData.eventTime = skillCombo.eventTime;

						eventData.comboIndex = skillCombo.combo_index;
						eventData.animeID = skillCombo.anim_id;

						((ComboEventSkillShift)eventData).shiftX = skillCombo.shiftX;
						((ComboEventSkillShift)eventData).shiftY = skillCombo.shiftY;

						((ComboEventSkillShift)eventData).speed = skillCombo.speed;

					}
					break;
				case ComboEventType.emitterEvent:
					{
						eventData = new ComboEventEmitter();

						eventData.eventType = eventType;
						eventData.eventTime = skillCombo.eventTime;

						eventData.comboIndex = skillCombo.combo_index;
						eventData.animeID = skillCombo.anim_id;

						((ComboEventEmitter)eventData).atkPer = skillCombo.AtkPer;
						((ComboEventEmitter)eventData).emitterID = skillCombo.emitterID;

					}
					break;
				case ComboEventType.turnDirEvent:
					{
						eventData = new ComboEventTurnDir();

						eventData.eventType = eventType;
						eventData.eventTime = skillCombo.eventTime;

						eventData.comboIndex = skillCombo.combo_index;
						eventData.animeID = skillCombo.anim_id;

						((ComboEventTurnDir)eventData).angle = skillCombo.angle;

					}
					break;
				default:
					break;
			}
			if (eventData == null)
				continue;


			// The Combo is created with the first valid event for its id, and its settings row is
			// read at that point. Events are then appended in the order the table enumerates them.
			Combo combo = GetComboByID(comboID);
			if (combo == null)
			{
				combo = new Combo(comboID);
				allComboList.Add(combo.ComboID, combo);
			}
			combo.AddEvent(eventData);
		}

	}

	public static Combo GetComboByID(int comboID)
	{
		Combo combo = null;
		allComboList.TryGetValue(comboID, out combo);
		return combo;

	}
    /// <summary>
    /// Debug
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        // A debug dump: a summary line, then one line per non-null event.
        string str = string.Empty;

        str += "comboID = " + m_comboID +
            ",firstAnimeID = " + FirstAnimeID +
            ", endAnimeID = " + EndAnimeID +
            ", comboTime = " + ComboTime +
            ",eventCount = " + comboEventList.Count;

        for (int i = 0; i < comboEventList.Count; i++)
        {
            ComboEventBase eventData = comboEventList[i];
            if (eventData == null) continue;

            str += "\n" + eventData.ToString();
        }

        return str;
    }
}
