/*
 * Reads a buff definition from XML on top of ResourceBase's id, name and tags. When elements are
 * absent, Time defaults to 10, Scale to 3, and VisibleDelay and SkillID to 0.
 */
using System.Xml;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ResourceBuff : ResourceBase 
{
	public readonly LazyLoad<Sprite> sprite;
	public readonly ObscuredFloat time;
    public readonly ObscuredBool isPrivate;
    public readonly LazyLoad<GameObject> prefab;
    public readonly ObscuredFloat visibleDelay;
    public readonly LazyResourceSprite effectSprite;
    public readonly long skillID;
    public readonly float scale;

    public ResourceBuff(XmlNode e) : base(e)
	{
        sprite = new LazyLoad<Sprite>(Utility.GetChildText(e, "Sprite", null));
        isPrivate = Utility.GetChildBoolean(e, "IsPrivate", isPrivate);
        time = Utility.GetChildFloat(e, "Time", 10);
        prefab = new LazyLoad<GameObject>(Utility.GetChildText(e, "Prefab", null));
        visibleDelay = Utility.GetChildFloat(e, "VisibleDelay", 0);
        string effectSpriteName = Utility.GetChildText(e, "EffectSprite", null);
        // effectSprite stays null when EffectSprite is missing or empty, so users must check it
        // before use. By contrast, sprite and prefab are always wrapped, even when the name is
        // null.
        if (!string.IsNullOrEmpty(effectSpriteName))
        {
            effectSprite = new LazyResourceSprite(effectSpriteName);
        }
        skillID = Utility.GetChildLong(e, "SkillID", 0);
        scale = Utility.GetChildFloat(e, "Scale", 3);
    }
}
