/*
 * Wraps a GameHero behind delegate fields, so display code can read its role ID, name, level,
 * icon, background sprite, grade colour, team text and captain flag without using the hero type
 * directly. The delegates read obj each time they are called, so assigning a new obj changes their
 * results without rebinding. With a null obj they return fallbacks such as -1, empty text, false
 * and the BuFa1 grade sprite and colour.
 */
using System;
using UnityEngine;

public class HeroIconAdapter
{
    public object obj;

    public GameHero gameHero
    {
        get { return obj as GameHero; }
    }

    public Func<int> GetRoleID;
    public Func<string> GetName;
    public Func<int> GetLevel;
    public Func<uint> GetAmount;
    public Func<int> GetBagIcon;
    public Func<int> GetBagIconBgSpriteID;
    public Func<Color> GetGradeSpriteColor;
    public Func<string> GetTeamRelationText;
    public Func<bool> IsCaptain;

    public HeroIconAdapter(GameHero iHero) { Adapter(iHero); }

    /// <summary>
    /// Any non-null object later stored in obj must be a GameHero, because each delegate casts it
    /// directly.
    /// </summary>
    public void Adapter(GameHero iHero)
    {
        obj = iHero;

        GetRoleID = () => obj == null ? -1 : ((GameHero)obj).RoleID;
        GetName = () => obj == null ? string.Empty : ((GameHero)obj).GetName();
        GetLevel = () => obj == null ? -1 : ((GameHero)obj).Level;
        // A hero counts as one unit, so the amount is 1 with a hero and 0 without.
        GetAmount = () => (uint)(obj == null ? 0 : 1);
        GetBagIcon = () => obj == null ? -1 : ((GameHero)obj).GetIcon();
        GetBagIconBgSpriteID = () => obj == null ? Singleton<GameSprite>.Instance.GetBagIconBgSpriteID(eGradeLevel.BuFa1) : ((GameHero)obj).GetBagIconBgSpriteID();
        GetGradeSpriteColor = () => obj == null ? Utility.HexToColor(Singleton<GameColor>.Instance.GetGradeSpriteColor(eGradeLevel.BuFa1)) : ((GameHero)obj).GetGradeSpriteColor();
        GetTeamRelationText = () => obj == null ? string.Empty : ((GameHero)obj).GetTeamRelationText();
        IsCaptain = () => obj == null ? false : ((GameHero)obj).IsCaptain();
    }
}
