/// <summary>
/// Kinds of enum groups, with None first as the zero default.
/// </summary>
public enum eEnumMode
{
	None,
	UIView,
	GuildNPC,
	ItemSort,
	ItemGrade,
	Part,
	Setting,
	HeroGrow,
}
