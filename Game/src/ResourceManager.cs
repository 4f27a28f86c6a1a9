/*
 * Get creates the single instance on its first call and loads every table at once; later lookups
 * are dictionary reads that return null for unknown ids. Each table comes from LoadNodes, which
 * returns the matching direct children of a file's root element, and is filled through Add, which
 * keys each definition by its id. The banner file is read twice, once for each element name.
 * Achievements are built with the manager itself while loading, after units and items are already
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Registry of the game's static definitions, loaded once from the XML files under Resources/Data:
/// Units.xml (&lt;Units&gt;&lt;Unit/&gt;..), Items.xml (&lt;Items&gt;&lt;Item/&gt;..), Achievements.xml and
/// Banners.xml (&lt;Banners&gt;&lt;CoinShop&gt;sprite path&lt;/CoinShop&gt;&lt;Game&gt;..&lt;/Game&gt;..), Skills.xml and Maps.xml; and the
/// speech balloons' sprites.
/// </summary>
public class ResourceManager
{
    private static ResourceManager _instance;

    public readonly Dictionary<long, ResourceItem> items = new Dictionary<long, ResourceItem>();
    public readonly Dictionary<long, ResourceUnit> units = new Dictionary<long, ResourceUnit>();
    public readonly Dictionary<long, ResourceAchievement> achievements = new Dictionary<long, ResourceAchievement>();
    public readonly List<Sprite> coinShopBanners = new List<Sprite>();
    public readonly Dictionary<long, ResourceSkill> skills = new Dictionary<long, ResourceSkill>();
    public readonly Dictionary<long, ResourceMap> maps = new Dictionary<long, ResourceMap>();
    public readonly List<Sprite> banners = new List<Sprite>();
    public readonly LazyResourceSprite resBalloon = new LazyResourceSprite("Units/Balloons/balloon.txt");
    public readonly LazyResourceSprite resActionBalloon = new LazyResourceSprite("Units/Balloons/action_balloon.txt");

    public static ResourceManager Get()
    {
        if (_instance == null)
        {
            // _instance is assigned before Load runs, so a Get call made during loading returns
            // this partly filled instance instead of creating another.
            _instance = new ResourceManager();
            _instance.Load();
        }
        return _instance;
    }

    private void Load()
    {
        foreach (XmlNode e in LoadNodes("Data/Units", "Unit"))
            Add(units, new ResourceUnit(e));
        foreach (XmlNode e in LoadNodes("Data/Items", "Item"))
            Add(items, new ResourceItem(e));
        foreach (XmlNode e in LoadNodes("Data/Achievements", "Achievement"))
            Add(achievements, new ResourceAchievement(this, e));
        foreach (XmlNode e in LoadNodes("Data/Banners", "CoinShop"))
        {
            // The sprite path is the element's trimmed text; sprites that fail to load are
            // skipped, so list positions can differ from the order in the XML.
            Sprite banner = Utility.LoadResource<Sprite>(e.InnerText.Trim());
            if (banner != null)
                coinShopBanners.Add(banner);
        }
        foreach (XmlNode e in LoadNodes("Data/Banners", "Game"))
        {
            Sprite banner = Utility.LoadResource<Sprite>(e.InnerText.Trim());
            if (banner != null)
                banners.Add(banner);
        }
        foreach (XmlNode e in LoadNodes("Data/Skills", "Skill"))
            Add(skills, new ResourceSkill(e));
        foreach (XmlNode e in LoadNodes("Data/Maps", "Map"))
            Add(maps, new ResourceMap(e));
    }

    private static void Add<T>(Dictionary<long, T> dict, T res) where T : ResourceBase
    {
        long id = res.id;
        // A duplicate id only logs a warning; the later definition replaces the earlier one.
        if (dict.ContainsKey(id))
            Debug.LogWarning(typeof(T).Name + " defined twice: " + id);
        dict[id] = res;
    }

    /// <summary>
    /// The elements named element (any if null) under the root of the XML file at path (under Resources, without extension).
    /// </summary>
    public static List<XmlNode> LoadNodes(string path, string element)
    {
        List<XmlNode> nodes = new List<XmlNode>();
        // Resources.Load takes a path under a Resources folder without extension; a missing file
        // logs a warning and yields an empty list instead of failing.
        TextAsset asset = Resources.Load<TextAsset>(path);
        if (asset == null)
        {
            Debug.LogWarning("Resource not found: " + path);
            return nodes;
        }

        XmlDocument doc = new XmlDocument();
        // LoadXml throws on malformed XML, and nothing here catches it.
        doc.LoadXml(asset.text);
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            // Only direct children of the root are visited, and the NodeType check skips comments
            // and text nodes.
            if (node.NodeType == XmlNodeType.Element && (element == null || node.Name == element))
                nodes.Add(node);
        }
        return nodes;
    }

    public ResourceItem GetItemByID(long id)
    {
        ResourceItem res;
        // TryGetValue makes a missing id return null instead of throwing.
        return items.TryGetValue(id, out res) ? res : null;
    }

    public ResourceUnit GetUnitByID(long id)
    {
        ResourceUnit res;
        return units.TryGetValue(id, out res) ? res : null;
    }

    public ResourceAchievement GetAchievementByID(long id)
    {
        ResourceAchievement res;
        return achievements.TryGetValue(id, out res) ? res : null;
    }

    public ResourceSkill GetSkillByID(long id)
    {
        ResourceSkill res;
        return skills.TryGetValue(id, out res) ? res : null;
    }

    public ResourceMap GetMapByID(long id)
    {
        ResourceMap res;
        return maps.TryGetValue(id, out res) ? res : null;
    }
}
