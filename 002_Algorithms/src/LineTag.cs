/// <summary>
/// Line tag with None as the zero default, and Recommend.
/// </summary>
public enum LineTag
{
    None = 0,
    Recommend,
}
