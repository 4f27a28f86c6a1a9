using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Key/value game tables from Resources/Data/GameData.xml:
/// <code>
/// &lt;GameData&gt;
///   &lt;Dict Key="Bingo_ResetTimeRuby"&gt;&lt;Entry Key="60" Value="5"/&gt;..&lt;/Dict&gt;
///   &lt;Array Key="PetItems"&gt;3101, 3102&lt;/Array&gt;
///   &lt;Pack ID="90001"&gt;&lt;Item ID="-20001" Count="5000" Days="0"/&gt;..&lt;/Pack&gt;  (-20001 coins, -20003 rubies)
/// &lt;/GameData&gt;
/// </code>
/// </summary>
public class GameData
{
    /// <summary>
    /// One entry of a pack: an item (or -20001 coins, -20003 rubies), a count and a number of days.
    /// </summary>
    public class PackItem
    {
        public long id;
        public int count;
        public int days;
    }

    private static GameData _instance;

    private readonly Dictionary<string, Dictionary<string, string>> _dicts = new Dictionary<string, Dictionary<string, string>>();
    private readonly Dictionary<string, string> _arrays = new Dictionary<string, string>();
    private readonly Dictionary<long, List<PackItem>> _packs = new Dictionary<long, List<PackItem>>();

    public static GameData Get()
    {
        if (_instance == null)
        {
            _instance = new GameData();

            // Built once on the first Get. Within a kind, a later node with the same key replaces
            // an earlier one.
            foreach (XmlNode e in ResourceManager.LoadNodes("Data/GameData", null))
            {
                if (e.Name == "Dict")
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    foreach (XmlNode entry in e.SelectNodes("Entry"))
                        dict[entry.Attributes["Key"].Value] = entry.Attributes["Value"].Value;
                    _instance._dicts[e.Attributes["Key"].Value] = dict;
                }
                else if (e.Name == "Array")
                {
                    // Kept as raw text and split only when read, on every GetLongArray call.
                    _instance._arrays[e.Attributes["Key"].Value] = e.InnerText;
                }
                else if (e.Name == "Pack")
                {
                    List<PackItem> pack = new List<PackItem>();
                    foreach (XmlNode item in e.SelectNodes("Item"))
                    {
                        PackItem p = new PackItem();
                        // A missing ID, Count or Days attribute reads as 0. A pack with no ID is
                        // stored under 0.
                        p.id = Utility.GetAttributeLong(item, "ID", 0);
                        p.count = Utility.GetAttributeInt(item, "Count", 0);
                        p.days = Utility.GetAttributeInt(item, "Days", 0);
                        pack.Add(p);
                    }
                    _instance._packs[Utility.GetAttributeLong(e, "ID", 0)] = pack;
                }
            }
        }
        return _instance;
    }

    /// <summary>
    /// The table named key (empty if there is none).
    /// </summary>
    public Dictionary<string, string> GetDict(string key)
    {
        Dictionary<string, string> dict;
        if (!_dicts.TryGetValue(key, out dict))
            _dicts[key] = dict = new Dictionary<string, string>();
        return dict;
    }

    /// <summary>
    /// The comma-separated numbers of the array named key (empty if there is none).
    /// </summary>
    public long[] GetLongArray(string key)
    {
        string text;
        if (!_arrays.TryGetValue(key, out text))
            return new long[0];

        List<long> values = new List<long>();
        // "3101, 3102," gives [3101, 3102]; blank pieces are skipped. A non-number makes
        // long.Parse throw.
        foreach (string s in text.Split(','))
        {
            if (s.Trim().Length > 0)
                values.Add(long.Parse(s.Trim()));
        }
        return values.ToArray();
    }

    public int[] GetIntArray(string key)
    {
        // Each value is cast to int. Outside the int range, the cast keeps only the low 32 bits.
        return System.Array.ConvertAll(GetLongArray(key), x => (int)x);
    }

    /// <summary>
    /// The entries of the pack packID, or null if there is none.
    /// </summary>
    public List<PackItem> GetPackItems(long packID)
    {
        List<PackItem> pack;
        // Returns the stored list itself, not a copy.
        return _packs.TryGetValue(packID, out pack) ? pack : null;
    }
}
