/// <summary>
/// 品阶等级（对应GameSprite/GameColor的品阶下标）
/// </summary>
public static class eGradeLevel
{
    public const int BuFa1 = 0;//最低品阶
}
