/// <summary>
/// Six settings entries valued 0 to 5 in order, with Bulletin first.
/// </summary>
public enum eSetting
{
    Bulletin,
    Setting,
    Account,
    CustomerService,
    Billing,
    Social
}
