/*
 * Reads a unit entry from its XML node and exposes the sprite path through a lazy sprite wrapper
 * as resSprite. Size, casting timer and touch sound get defaults when they are absent.
 */
using System.Xml;

/// <summary>
/// Unit (avatar, pet) definition from Data/Units.xml:
/// &lt;Unit ID="101"&gt;&lt;Name&gt;key&lt;/Name&gt;&lt;Sprite&gt;Units/Avatars/x.txt&lt;/Sprite&gt;&lt;Width&gt;64&lt;/Width&gt;&lt;Height&gt;64&lt;/Height&gt;&lt;/Unit&gt;
/// </summary>
public class ResourceUnit : ResourceBase
{
    public readonly int width;
    public readonly int height;
    public readonly float castingTimer;
    public readonly string touchSound;

    private readonly LazyResourceSprite _sprite;

    public ResourceSprite resSprite
    {
        get { return _sprite; }
    }

    public ResourceUnit(XmlNode e) : base(e)
    {
        _sprite = new LazyResourceSprite(Utility.GetChildText(e, "Sprite", null));
        // Width and Height are read as long and cast to int, and each defaults to 64 when missing.
        width = (int)Utility.GetChildLong(e, "Width", 64);
        height = (int)Utility.GetChildLong(e, "Height", 64);
        castingTimer = Utility.GetChildFloat(e, "CastingTimer", 0f);
        touchSound = Utility.GetChildText(e, "TouchSound", null);
    }
}
