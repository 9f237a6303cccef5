/// <summary>
/// Text_Chat is 1 and Voice_Chat is 2; the default value, 0, names no member.
/// </summary>
public enum e_tyep_ChatText
{
    Text_Chat = 1,
    Voice_Chat
}
