/// <summary>
/// Tags of a resource definition, parsed from its &lt;Tag&gt; elements (see ResourceBase).
/// </summary>
public enum Tag
{
    /// <summary>
    /// Zero is UNKNOWN, so a default Tag value means no known tag.
    /// </summary>
    UNKNOWN = 0,
    NEW,
    MAD,
    BLOCKED,
    CROP_TILE,
    TOUCH_AFTER_CASTING,
}
