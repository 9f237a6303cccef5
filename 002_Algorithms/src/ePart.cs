// 玩家进入游戏自动遍历从Stage表中获取当前关卡可进入的Part
public enum ePart
{
    /// <summary>
    /// Each value equals its suffix: Part_0 is 0 and Part_2 is 2.
    /// </summary>
    Part_0,
    Part_1,
    Part_2
}
