/// <summary>
/// Whether a team ended by disbanding (0) or by a kick.
/// </summary>
public enum TeamDisbandType
{
	Disband = 0,
	Kick,
}
