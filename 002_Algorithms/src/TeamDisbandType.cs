/// <summary>
/// Whether a team ended by disbanding (0), by a kick, or by leaving it oneself.
/// </summary>
public enum TeamDisbandType
{
	Disband = 0,
	Kick,
	SelfExit,
}
