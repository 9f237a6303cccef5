////附件类型
public enum e_tyep_ChatAttachment
{
    /// <summary>
    /// Item is 0, so an unset attachment type reads as Item.
    /// </summary>
    Item,
    Mission,
    Business,
}
