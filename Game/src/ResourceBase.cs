/*
 * Base for XML-defined resources: it reads an ID attribute (default -1), a localized Name and
 * every Tag element at any depth into a set that ContainsTag queries.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Xml;
using System.Collections.Generic;

public class ResourceBase
{
    public readonly ObscuredLong id;
    public readonly string name;

    public readonly HashSet<Tag> tags = new HashSet<Tag>();

    public ResourceBase(XmlNode e)
    {
        // With a null node, name stays null and the tag set stays empty.
        if (e != null)
        {
            id = Utility.GetAttributeLong(e, "ID", -1);
            name = Utility.GetChildLocalizedText(e, "Name", null);

            XmlNodeList tagNodes = e.SelectNodes(".//Tag");
            if (tagNodes != null)
            {
                for (int i = 0; i < tagNodes.Count; ++i)
                    tags.Add(Utility.ParseEnum<Tag>(tagNodes.Item(i).InnerText, Tag.UNKNOWN));
            }
        }
    }

    public bool ContainsTag(Tag tag)
    {
        return tags.Contains(tag);
    }
}
