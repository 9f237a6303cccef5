// Stand-in for the native device plugin: not a TV device; the push tag and the copied text are only kept.
public static class W2DeviveExterns
{
    public static string PushTag { get; private set; }
    public static string CopiedText { get; private set; }

    public static bool IsTvUiMode()
    {
        return false;
    }

    public static void SetPushTag(string iTag)
    {
        PushTag = iTag;
    }

    public static void IosCopy(string iText)
    {
        CopiedText = iText;
    }
}
