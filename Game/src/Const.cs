/// <summary>
/// Global numeric constants.
/// </summary>
public class Const
{
    /// <summary>
    /// Seconds in one day: 86400.
    /// </summary>
    public const int SECOND_DAY = 60 * 60 * 24;
}
