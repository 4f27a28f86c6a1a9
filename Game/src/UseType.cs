/// <summary>
/// How an item is used up: by time (TERM), by count (COUNT) or by upgrading (UPGRADE).
/// </summary>
public class UseType
{
    /// <summary>
    /// Const strings are compiled into their callers, so changing a value requires the callers to
    /// be rebuilt.
    /// </summary>
    public const string TERM = "TERM";
    public const string COUNT = "COUNT";
    public const string UPGRADE = "UPGRADE";
}
