/// <summary>
/// Five categories valued 0 to 4 in order, LEVEL first and FAITH last.
/// </summary>
public enum e_type_DEVEL
{
    LEVEL,
    BUSINESS,
    MILIT,
    TECH,
    FAITH
}
