/// <summary>
/// 世界地圖3D場景(單機版首頁的背景)，由UIGuildController切換顯示
/// </summary>
public class UIWorldMapHandler : UIHandler
{
}
