/// <summary>
/// 提示訊息：以短訊息顯示
/// </summary>
public class MessageManager : Singleton<MessageManager>
{
    /// <summary>
    /// Hands the text straight to UIManager.DisplayMessageShot and adds nothing of its own.
    /// </summary>
    public void ShowInfo(string iInfo)
    {
        Singleton<UIManager>.Instance.DisplayMessageShot(iInfo);
    }
}
