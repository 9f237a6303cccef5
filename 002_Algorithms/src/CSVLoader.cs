/// <summary>
/// CSV表共用的查询
/// </summary>
public class CSVLoader
{
    /// <summary>
    /// 两个编号合成一个表的索引键
    /// </summary>
    public static long GetTwoKey(int id, int level)
    {
        // Casting level to uint stops a negative level from sign-extending over id. For example,
        // (1, 2) gives 4294967298 and (1, -1) gives 8589934591.
        return ((long)id << 32) | (uint)level;
    }

    /// <summary>
    /// 英雄在该等级升级所需的经验，表中没有则为0
    /// </summary>
    public static int GetHeroExpMax(int level)
    {
        CSVHero_exp data = CSVHero_exp.GetHero_exp(level);
        if (data == null)
        {
            return 0;
        }
        return data.exp;
    }
}
