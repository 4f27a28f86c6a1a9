using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using network;

/// <summary>
/// Item definition from Data/Items.xml, e.g.
/// <code>
/// &lt;Item ID="1001"&gt;
///   &lt;Name&gt;Item_1001&lt;/Name&gt; &lt;Desc&gt;Item_1001_Desc&lt;/Desc&gt; &lt;Type&gt;AVATAR&lt;/Type&gt; &lt;Function&gt;ChangeName&lt;/Function&gt;
///   &lt;UseType&gt;TERM&lt;/UseType&gt; &lt;ShopTab&gt;NORMAL&lt;/ShopTab&gt; &lt;Visible&gt;true&lt;/Visible&gt; &lt;Tag&gt;NEW&lt;/Tag&gt;
///   &lt;Sprite&gt;Items/x&lt;/Sprite&gt; &lt;ShopIcon&gt;..&lt;/ShopIcon&gt; &lt;NameTagSprite&gt;..&lt;/NameTagSprite&gt; &lt;UnitID&gt;101&lt;/UnitID&gt;
///   &lt;RealPrice&gt;499&lt;/RealPrice&gt; &lt;MarketID&gt;..&lt;/MarketID&gt; &lt;MinLevel&gt;0&lt;/MinLevel&gt; &lt;MaxLevel&gt;0&lt;/MaxLevel&gt;
///   &lt;Price Price="3000" CashPrice="0" Days="7" Count="0" PriceText="key" ItemText="key"/&gt;  (one per purchase option)
///   farm tiles: &lt;TileCategory&gt;1&lt;/TileCategory&gt; &lt;TileLayer&gt;3&lt;/TileLayer&gt; &lt;TileID&gt;-1&lt;/TileID&gt; &lt;Putable&gt;true&lt;/Putable&gt;
///   &lt;Buyable&gt;true&lt;/Buyable&gt; &lt;MaxInstalls&gt;0&lt;/MaxInstalls&gt; &lt;Order&gt;1&lt;/Order&gt; &lt;ResSprite&gt;Units/x.txt&lt;/ResSprite&gt;
///   &lt;StateActions&gt;seed sprout crop&lt;/StateActions&gt; &lt;BuyLimitMin Grade="0" Level="0"/&gt; &lt;Stat ID="1000" Value="4" PerGrade="0" PerLevel="2"/&gt;
///   avatar trails: &lt;Trail Sprite=".." ResSprite=".." RecordMinDist="5" RecordMax="30" MaxTrails="3" .../&gt; (the fields of Trail)
/// &lt;/Item&gt;
/// </code>
/// </summary>
public class ResourceItem : ResourceBase
{
    /// <summary>
    /// Tab of the shop that sells the item (Scene_Shop: 0 avatars, 1 mad avatars, 2 special).
    /// </summary>
    public enum ShopTab
    {
        NONE = -1,
        NORMAL = 0,
        MAD = 1,
        SPECIAL = 2,
        RUBY_SHOP = 3,
        PROMOTION = 4,
    }

    /// <summary>
    /// One purchase option: coins (price) or rubies (cashPrice) for some days / a count (0 and 0: for ever).
    /// </summary>
    public class Price
    {
        public long price;
        public long cashPrice;
        public int days;
        public int count;
        public string priceText;
        public string itemText;
    }

    public readonly string type;
    public readonly string function;
    public readonly ObscuredString desc;
    public readonly ObscuredString useType;
    public readonly ObscuredBool visible;
    public readonly ShopTab shopTab;
    public readonly List<Price> prices = new List<Price>();
    public readonly long realPrice;
    public readonly string marketID;
    public readonly int minLevel;
    public readonly int maxLevel;
    public readonly long unitID;
    public readonly bool putable;
    public readonly bool buyable;
    public readonly int tileCategory;
    public readonly ObscuredInt tileLayer;
    public readonly ObscuredInt tileID;
    public readonly int maxInstalls;
    public readonly float order;
    public readonly BuyLimit buyLimitMin = new BuyLimit();
    public readonly Trail trail;
    private readonly LazyResourceSprite _resSprite;
    private readonly string[] _stateActions;
    private readonly Dictionary<int, float[]> _stats = new Dictionary<int, float[]>();

    /// <summary>
    /// Lowest land grade and level a tile can be put with.
    /// </summary>
    public class BuyLimit
    {
        public int grade;
        public int level;
    }

    /// <summary>
    /// Look of an avatar's trail (see UnitTrailer).
    /// </summary>
    public class Trail
    {
        public Sprite sprite;
        public ResourceSprite resSprite;
        public float recordMinDist = 5f, recordDt, trailGap = 10f, initAlpha = 1f, alphaDiff = -0.01f;
        public float offsetY, scaleX = 1f, scaleY = 1f, randomX, randomY;
        public int recordMax = 30, maxTrails = 3;
    }

    public ResourceSprite resSprite { get { return _resSprite; } }

    private readonly LazyLoad<Sprite> _sprite;
    private readonly LazyLoad<Sprite> _shopIcon;
    private readonly LazyLoad<Sprite> _nameTagSprite;

    public Sprite sprite { get { return _sprite; } }
    public Sprite shopIcon { get { return _shopIcon; } }
    public Sprite nameTagSprite { get { return _nameTagSprite; } }

    public ResourceUnit unit
    {
        // An ID of 0 or below gives null without a lookup. Every access goes through
        // ResourceManager.Get().
        get { return unitID > 0 ? ResourceManager.Get().GetUnitByID(unitID) : null; }
    }

    public ResourceItem(XmlNode e) : base(e)
    {
        type = Utility.GetChildText(e, "Type", string.Empty);
        function = Utility.GetChildText(e, "Function", string.Empty);
        desc = Utility.GetChildLocalizedText(e, "Desc", string.Empty);
        useType = Utility.GetChildText(e, "UseType", UseType.TERM);
        visible = Utility.GetChildBoolean(e, "Visible", true);
        // Any ShopTab text that names no member, as well as a missing one, becomes NONE.
        shopTab = Utility.ParseEnum<ShopTab>(Utility.GetChildText(e, "ShopTab", "NONE"), ShopTab.NONE);
        realPrice = Utility.GetChildLong(e, "RealPrice", 0);
        marketID = Utility.GetChildText(e, "MarketID", null);
        minLevel = (int)Utility.GetChildLong(e, "MinLevel", 0);
        maxLevel = (int)Utility.GetChildLong(e, "MaxLevel", 0);
        unitID = Utility.GetChildLong(e, "UnitID", 0);

        _sprite = new LazyLoad<Sprite>(Utility.GetChildText(e, "Sprite", null));
        _shopIcon = new LazyLoad<Sprite>(Utility.GetChildText(e, "ShopIcon", null));
        _nameTagSprite = new LazyLoad<Sprite>(Utility.GetChildText(e, "NameTagSprite", null));
        _resSprite = new LazyResourceSprite(Utility.GetChildText(e, "ResSprite", null));
        // Words split on single spaces with empty entries dropped. A missing element gives an
        // empty array, which GetStateAction answers with "0".
        _stateActions = Utility.GetChildText(e, "StateActions", string.Empty).Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
        putable = Utility.GetChildBoolean(e, "Putable", false);
        tileCategory = (int)Utility.GetChildLong(e, "TileCategory", 0);
        tileLayer = (int)Utility.GetChildLong(e, "TileLayer", 0);
        // -1 is the default when TileID is absent.
        tileID = (int)Utility.GetChildLong(e, "TileID", -1);
        maxInstalls = (int)Utility.GetChildLong(e, "MaxInstalls", 0);
        order = Utility.GetChildFloat(e, "Order", 0f);
        XmlNode limit = e.SelectSingleNode("BuyLimitMin");
        if (limit != null)
        {
            buyLimitMin.grade = Utility.GetAttributeInt(limit, "Grade", 0);
            buyLimitMin.level = Utility.GetAttributeInt(limit, "Level", 0);
        }
        // A later Stat with the same ID replaces the earlier one. A missing ID means stat 0, and
        // missing Value, PerGrade or PerLevel mean 0.
        foreach (XmlNode stat in e.SelectNodes("Stat"))
            _stats[Utility.GetAttributeInt(stat, "ID", 0)] = new float[] { GetAttributeFloat(stat, "Value"), GetAttributeFloat(stat, "PerGrade"), GetAttributeFloat(stat, "PerLevel") };
        // trail stays null for items without a Trail element. Absent attributes keep the Trail
        // field initializers.
        XmlNode t = e.SelectSingleNode("Trail");
        if (t != null)
        {
            trail = new Trail();
            // Unlike the item's own sprites, the trail's sprites are loaded right away while
            // parsing.
            trail.sprite = Utility.LoadResource<Sprite>(GetAttributeText(t, "Sprite"));
            trail.resSprite = ResourceSprite.Load(GetAttributeText(t, "ResSprite"));
            trail.recordMinDist = GetAttributeFloat(t, "RecordMinDist", trail.recordMinDist);
            trail.recordMax = Utility.GetAttributeInt(t, "RecordMax", trail.recordMax);
            trail.recordDt = GetAttributeFloat(t, "RecordDt", trail.recordDt);
            trail.trailGap = GetAttributeFloat(t, "TrailGap", trail.trailGap);
            trail.maxTrails = Utility.GetAttributeInt(t, "MaxTrails", trail.maxTrails);
            trail.initAlpha = GetAttributeFloat(t, "InitAlpha", trail.initAlpha);
            trail.alphaDiff = GetAttributeFloat(t, "AlphaDiff", trail.alphaDiff);
            trail.offsetY = GetAttributeFloat(t, "OffsetY", trail.offsetY);
            trail.scaleX = GetAttributeFloat(t, "ScaleX", trail.scaleX);
            trail.scaleY = GetAttributeFloat(t, "ScaleY", trail.scaleY);
            trail.randomX = GetAttributeFloat(t, "RandomX", trail.randomX);
            trail.randomY = GetAttributeFloat(t, "RandomY", trail.randomY);
        }

        // Options keep file order; that order is what GetPriceText's index refers to.
        XmlNodeList priceNodes = e.SelectNodes("Price");
        for (int i = 0; i < priceNodes.Count; ++i)
        {
            XmlNode node = priceNodes.Item(i);
            Price p = new Price();
            p.price = Utility.GetAttributeLong(node, "Price", 0);
            p.cashPrice = Utility.GetAttributeLong(node, "CashPrice", 0);
            p.days = Utility.GetAttributeInt(node, "Days", 0);
            p.count = Utility.GetAttributeInt(node, "Count", 0);
            p.priceText = GetLocalizedAttribute(node, "PriceText");
            // FormatPrice reads realPrice, so RealPrice must be parsed before this loop.
            if (p.priceText == null)
                p.priceText = FormatPrice(p, -1);
            p.itemText = GetLocalizedAttribute(node, "ItemText");
            // Days take precedence over Count. With neither, the option is shown as infinite.
            if (p.itemText == null)
                p.itemText = p.days > 0 ? LocalizerUtility.L("ItemDays_F", p.days) :
                    p.count > 0 ? LocalizerUtility.L("ItemCount_F", p.count) : LocalizerUtility.L("Infinite");
            prices.Add(p);
        }
        // Must follow the loop: without a Buyable element, the item is buyable exactly when it has
        // a Price option.
        buyable = Utility.GetChildBoolean(e, "Buyable", prices.Count > 0);
    }

    /// <summary>
    /// Null when the attribute is absent.
    /// </summary>
    private static string GetAttributeText(XmlNode node, string name)
    {
        XmlAttribute attr = node.Attributes[name];
        return attr != null ? attr.Value : null;
    }

    private static float GetAttributeFloat(XmlNode node, string name, float defaultValue = 0f)
    {
        string text = GetAttributeText(node, name);
        // Invariant culture so "1.5" parses the same on devices whose locale uses a decimal comma.
        // Malformed text throws FormatException.
        return text != null ? float.Parse(text, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
    }

    /// <summary>
    /// Whether a land of this grade and level may take the tile.
    /// </summary>
    public bool CheckBuyLimit(int grade, int level)
    {
        // Compares grade first, then level. With a minimum of grade 1 level 5: (2, 0) and (1, 5)
        // pass, (1, 4) and (0, 9) fail.
        return grade > buyLimitMin.grade || (grade == buyLimitMin.grade && level >= buyLimitMin.level);
    }

    /// <summary>
    /// Stat statID of the item at a grade and level (0 if it has none).
    /// </summary>
    public float GetStat(int statID, int grade, int level)
    {
        float[] s;
        // Value + PerGrade*grade + PerLevel*level. E.g. Value 4, PerGrade 0, PerLevel 2 at grade 1
        // level 3 gives 4 + 0 + 6 = 10.
        return _stats.TryGetValue(statID, out s) ? s[0] + s[1] * grade + s[2] * level : 0f;
    }

    /// <summary>
    /// Action of resSprite for a growth ratio (0 planted .. 1 grown): the StateActions in turn, "0" without any.
    /// </summary>
    public string GetStateAction(float ratio)
    {
        if (_stateActions.Length == 0)
            return "0";
        // With "seed sprout crop", ratio 0.5 gives index (int)1.5 = 1, sprout. Ratio 1 gives 3,
        // which is clamped to 2, crop. Negative ratios clamp to 0.
        return _stateActions[Mathf.Clamp((int)(ratio * _stateActions.Length), 0, _stateActions.Length - 1)];
    }

    public Sprite GetStateSprite(int state, int count, int level, int grade)
    {
        return sprite;
    }

    /// <summary>
    /// A TItem standing for the item the player does not have (id -1).
    /// </summary>
    public TItem GetFakeTItem()
    {
        // Count 0 and life -1 go with the -1 id. The name and desc come from this definition.
        return new TItem { id = -1, dataID = id, name = name, desc = desc, count = 0, life = -1 };
    }

    private static string GetLocalizedAttribute(XmlNode node, string name)
    {
        // Attributes is null for non-element nodes, hence the guard.
        XmlAttribute attr = node.Attributes != null ? node.Attributes[name] : null;
        return attr != null ? LocalizerUtility.L(attr.Value) : null;
    }

    /// <summary>
    /// Price text of the real-money price (priceType -1 only), else of prices[index] in coins (priceType 0) or
    /// rubies (1); -1 or a currency the option has no price in takes the one it has.
    /// </summary>
    public string GetPriceText(int priceType = -1, int index = 0)
    {
        // realPrice is in hundredths: 499 is passed as 4.99. Dividing by 100.0 keeps the cents
        // that integer division would drop.
        if (priceType < 0 && realPrice > 0)
            return LocalizerUtility.L("RealMoney_F", realPrice / 100.0);
        // An index outside prices gives an empty string rather than throwing.
        if (index < 0 || index >= prices.Count)
            return string.Empty;
        return FormatPrice(prices[index], priceType);
    }

    private string FormatPrice(Price p, int priceType)
    {
        // An option with neither coin nor ruby price shows the real-money price if there is one,
        // else "free".
        if (p.price <= 0 && p.cashPrice <= 0)
            return realPrice > 0 ? LocalizerUtility.L("RealMoney_F", realPrice / 100.0) : LocalizerUtility.L("Price_Free");
        // Rubies show when asked for or when there is no coin price. So price 3000, cashPrice 0
        // with priceType 1 still gives the coin text.
        if (p.cashPrice > 0 && (priceType == 1 || p.price <= 0))
            return LocalizerUtility.L("CashMoney_F", p.cashPrice);
        return LocalizerUtility.L("GameMoney_F", p.price);
    }

    /// <summary>
    /// Product id of the real-money purchase in the platform's store.
    /// </summary>
    public string GetMarketID()
    {
        // Without a MarketID, item 1001 becomes "item_1001". The long cast turns the obscured id
        // into its plain number.
        return string.IsNullOrEmpty(marketID) ? "item_" + (long)id : marketID;
    }
}
