////Mail对方是否为GM
public enum e_type_GM_MAIL
{
    /// <summary>
    /// NONE is 0, the default; MAIL_REPORT is 1.
    /// </summary>
    NONE,
    MAIL_REPORT
}
