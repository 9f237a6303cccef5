/// <summary>
/// Sort orders come in pairs: each odd key's _desc variant is one higher, for example Rank_price 5
/// and Rank_price_desc 6.
/// </summary>
public enum e_type_ExchangeRank
{
    Rank_none,
    Rank_fightValue,
    Rank_fightValue_desc,
    Rank_count,
    Rank_count_desc,
    Rank_price,
    Rank_price_desc,
    Rank_total,
    Rank_total_desc,
}
