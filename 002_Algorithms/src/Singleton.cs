/// <summary>
/// 单例：第一次取用时建立。
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T mInstance;

    public static T Instance
    {
        get
        {
            // Built on first access through either property with the parameterless constructor,
            // then reused. Nothing here resets it.
            if (mInstance == null)
            {
                mInstance = new T();
            }
            return mInstance;
        }
    }

    public static T instance
    {
        get { return Instance; }
    }
}
