/// <summary>
/// 金钱（类型+数量）
/// </summary>
public class Money
{
    public e_type_money money_type;
    public int money_value;

    /// <summary>
    /// Stores both arguments as given, with no check on the value's sign or range.
    /// </summary>
    public Money(e_type_money _moneyType, int _value)
    {
        money_type = _moneyType;
        money_value = _value;
    }
}
