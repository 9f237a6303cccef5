////消息类型
public enum e_tyep_NoticeMsg
{
    /// <summary>
    /// Notice_none is 0, the default; the other kinds take 1 to 4.
    /// </summary>
    Notice_none,    //不显示
    Notice_normal,
    Notice_scroll,
    Notice_system,
    Notice_pop
}
