using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Animated sprite definition (a unit's look), a text file under Resources, e.g. Units/Avatars/farmer_boy.txt:
/// <code>
/// # comment
/// size 64 64                      (width and height in pixels)
/// base Units/Avatars/farmer_boy_  (prefix of the frame paths, optional)
/// action down 0.15 down_0 down_1  (name, seconds per frame, frame sprites under Resources)
/// </code>
/// </summary>
public class ResourceSprite
{
    public class Action
    {
        public string name;
        public float frameTime = 0.15f;
        public Sprite[] shots = new Sprite[0];

        public float length
        {
            // E.g. four frames at 0.15 s give a 0.6 s action.
            get { return frameTime * shots.Length; }
        }
    }

    public readonly string path;
    public int width = 64;
    public int height = 64;
    public readonly Dictionary<string, Action> actions = new Dictionary<string, Action>();

    /// <summary>
    /// Keyed by the exact path string, so "Units/x" and "Units/x.txt" are separate entries. Misses
    /// are cached as null, so a missing file warns only once.
    /// </summary>
    private static readonly Dictionary<string, ResourceSprite> _cache = new Dictionary<string, ResourceSprite>();

    public ResourceSprite(string path, string text)
    {
        this.path = path;

        string prefix = string.Empty;
        foreach (string raw in text.Split('\n'))
        {
            // Trim also strips the '\r' that CRLF files leave after splitting on '\n'.
            string line = raw.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;

            string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            // Unknown keywords are ignored. "size" needs two integers and "action" a name and a
            // time, or parsing throws.
            switch (words[0])
            {
                case "size":
                    width = int.Parse(words[1]);
                    height = int.Parse(words[2]);
                    break;
                case "base":
                    // The prefix applies only to action lines after it.
                    prefix = words.Length > 1 ? words[1] : string.Empty;
                    break;
                case "action":
                    Action action = new Action();
                    action.name = words[1];
                    action.frameTime = float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture);
                    // A line with no frame names gives an empty action of length 0.
                    action.shots = new Sprite[words.Length - 3];
                    for (int i = 3; i < words.Length; ++i)
                        action.shots[i - 3] = Resources.Load<Sprite>(prefix + words[i]);
                    // A repeated action name replaces the earlier one.
                    actions[action.name] = action;
                    break;
            }
        }
    }

    /// <summary>
    /// Loads (once) the definition at path under Resources; the file extension may be given. Null if there is none.
    /// </summary>
    public static ResourceSprite Load(string path)
    {
        if (string.IsNullOrEmpty(path))
            return null;

        ResourceSprite res;
        if (_cache.TryGetValue(path, out res))
            return res;

        TextAsset asset = Utility.LoadResource<TextAsset>(path);
        if (asset == null)
            Debug.LogWarning("ResourceSprite not found: " + path);
        else
            res = new ResourceSprite(path, asset.text);

        _cache[path] = res;
        return res;
    }

    public bool HasAction(string name)
    {
        return name != null && actions.ContainsKey(name);
    }

    public Action GetAction(string name)
    {
        Action action;
        if (name != null && actions.TryGetValue(name, out action))
            return action;
        return null;
    }
}
