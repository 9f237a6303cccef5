/// <summary>
/// Pairs an eEnumMode tag with a value of any type T.
/// </summary>
public struct UIEnumMode<T>
{
	public eEnumMode enumMode;
	public T enumValue;
}
