using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Map of a field from Data/Maps.xml: &lt;Map ID="1" Width="20" Height="15"&gt;&lt;Name&gt;Plaza&lt;/Name&gt;&lt;FileName&gt;plaza&lt;/FileName&gt;
/// &lt;Music&gt;bgm&lt;/Music&gt;&lt;Tag&gt;ROOM&lt;/Tag&gt;&lt;/Map&gt;. The map itself is Resources/Maps/&lt;FileName&gt;.bytes (see MapData);
/// Width and Height (tiles) are for the server.
/// </summary>
public class ResourceMap : ResourceBase
{
    public readonly string fileName;
    public readonly string music;

    /// <summary>
    /// Raw tag strings, kept beside the base's enum tags so map tags that Tag does not name can
    /// still be checked.
    /// </summary>
    private readonly HashSet<string> _tags = new HashSet<string>();

    public ResourceMap(XmlNode e) : base(e)
    {
        fileName = Utility.GetChildText(e, "FileName", string.Empty);
        music = Utility.GetChildText(e, "Music", null);
        // Direct Tag children only, trimmed, unlike the base, which takes Tag elements at any
        // depth.
        foreach (XmlNode tag in e.SelectNodes("Tag"))
            _tags.Add(tag.InnerText.Trim());
    }

    /// <summary>
    /// Exact, case-sensitive match on the trimmed text. The base ContainsTag(Tag) still checks the
    /// enum set.
    /// </summary>
    public bool ContainsTag(string tag)
    {
        return _tags.Contains(tag);
    }
}
