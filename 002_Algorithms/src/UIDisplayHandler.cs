/// <summary>
/// 顯示一筆資料的UI
/// </summary>
public abstract class UIDisplayHandler<T> : UIHandler
{
    public abstract void Display(T iCell);
}
