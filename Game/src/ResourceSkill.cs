/*
 * Reads one skill entry from its XML node into read-only fields, with a default for each missing
 * child element, and offers lookup by ID through the resource manager. Casting, targeting and
 * movement values are kept as plain numbers and flags. The sprite, icon and prefab paths are
 * handed to wrapper objects in the constructor and reached later through sprite, spriteIcon and
 * prefab.
 */
using System.Xml;
using UnityEngine;

/// <summary>
/// Skill definition from Data/Skills.xml, e.g.
/// <code>
/// &lt;Skill ID="1"&gt; &lt;Name&gt;Skill_1&lt;/Name&gt; &lt;Desc&gt;..&lt;/Desc&gt; &lt;Type&gt;SHOT&lt;/Type&gt; &lt;TargetType&gt;UNIT_SKILL&lt;/TargetType&gt;
///   &lt;CastTime&gt;1.5&lt;/CastTime&gt; &lt;CastSound&gt;..&lt;/CastSound&gt; &lt;IncludeMe/IncludeDeads/OnlyDeads&gt;true&lt;/..&gt;
///   &lt;Icon&gt;sprite&lt;/Icon&gt; &lt;Sprite&gt;Units/x.txt&lt;/Sprite&gt; &lt;Prefab&gt;..&lt;/Prefab&gt;
///   &lt;ColliderWidth&gt;32&lt;/ColliderWidth&gt; &lt;ColliderHeight&gt;32&lt;/ColliderHeight&gt; &lt;MoveRange&gt;200&lt;/MoveRange&gt; &lt;MoveTime&gt;0.5&lt;/MoveTime&gt;
/// &lt;/Skill&gt;
/// </code>
/// </summary>
public class ResourceSkill : ResourceBase
{
    public readonly string desc;
    public readonly string type;
    public readonly string targetType;
    public readonly float castTime;
    public readonly string castSound;
    public readonly bool includeMe;
    public readonly bool includeDeads;
    public readonly bool onlyDeads;
    public readonly Vector2 colliderSize;
    public readonly float moveRange;
    public readonly float moveTime;
    public readonly LazyResourceSprite sprite;

    private readonly LazyLoad<Sprite> _spriteIcon;
    private readonly LazyLoad<GameObject> _prefab;

    public Sprite spriteIcon { get { return _spriteIcon; } }
    public Object prefab { get { return _prefab.Get(); } }

    /// <summary>
    /// Looks the skill up in the ResourceManager's table instead of building one, so use it for
    /// skills that are already loaded.
    /// </summary>
    public static ResourceSkill Get(long id)
    {
        return ResourceManager.Get().GetSkillByID(id);
    }

    public ResourceSkill(XmlNode e) : base(e)
    {
        desc = Utility.GetChildLocalizedText(e, "Desc", string.Empty);
        type = Utility.GetChildText(e, "Type", string.Empty);
        targetType = Utility.GetChildText(e, "TargetType", string.Empty);
        castTime = Utility.GetChildFloat(e, "CastTime", 0f);
        castSound = Utility.GetChildText(e, "CastSound", null);
        includeMe = Utility.GetChildBoolean(e, "IncludeMe", false);
        includeDeads = Utility.GetChildBoolean(e, "IncludeDeads", false);
        onlyDeads = Utility.GetChildBoolean(e, "OnlyDeads", false);
        // Width and height fall back to 32 separately, so a skill giving only ColliderWidth 48
        // gets a 48 by 32 box.
        colliderSize = new Vector2(Utility.GetChildFloat(e, "ColliderWidth", 32f), Utility.GetChildFloat(e, "ColliderHeight", 32f));
        moveRange = Utility.GetChildFloat(e, "MoveRange", 0f);
        moveTime = Utility.GetChildFloat(e, "MoveTime", 0f);
        // A missing Sprite, Icon or Prefab element passes null to its wrapper, not an empty
        // string.
        sprite = new LazyResourceSprite(Utility.GetChildText(e, "Sprite", null));
        _spriteIcon = new LazyLoad<Sprite>(Utility.GetChildText(e, "Icon", null));
        _prefab = new LazyLoad<GameObject>(Utility.GetChildText(e, "Prefab", null));
    }
}
