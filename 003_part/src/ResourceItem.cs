using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Item definition from Data/Items.xml, e.g.
/// <code>
/// &lt;Item ID="1001"&gt;
///   &lt;Name&gt;Item_1001&lt;/Name&gt; &lt;Desc&gt;Item_1001_Desc&lt;/Desc&gt; &lt;Type&gt;AVATAR&lt;/Type&gt; &lt;Function&gt;ChangeName&lt;/Function&gt;
///   &lt;UseType&gt;TERM&lt;/UseType&gt; &lt;ShopTab&gt;NORMAL&lt;/ShopTab&gt; &lt;Visible&gt;true&lt;/Visible&gt; &lt;Tag&gt;NEW&lt;/Tag&gt;
///   &lt;Sprite&gt;Items/x&lt;/Sprite&gt; &lt;ShopIcon&gt;..&lt;/ShopIcon&gt; &lt;NameTagSprite&gt;..&lt;/NameTagSprite&gt; &lt;UnitID&gt;101&lt;/UnitID&gt;
///   &lt;RealPrice&gt;499&lt;/RealPrice&gt; &lt;MarketID&gt;..&lt;/MarketID&gt; &lt;MinLevel&gt;0&lt;/MinLevel&gt; &lt;MaxLevel&gt;0&lt;/MaxLevel&gt;
///   &lt;Price Price="3000" CashPrice="0" Days="7" Count="0" PriceText="key" ItemText="key"/&gt;  (one per purchase option)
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

    private readonly LazyLoad<Sprite> _sprite;
    private readonly LazyLoad<Sprite> _shopIcon;
    private readonly LazyLoad<Sprite> _nameTagSprite;

    public Sprite sprite { get { return _sprite; } }
    public Sprite shopIcon { get { return _shopIcon; } }
    public Sprite nameTagSprite { get { return _nameTagSprite; } }

    public ResourceUnit unit
    {
        get { return unitID > 0 ? ResourceManager.Get().GetUnitByID(unitID) : null; }
    }

    public ResourceItem(XmlNode e) : base(e)
    {
        type = Utility.GetChildText(e, "Type", string.Empty);
        function = Utility.GetChildText(e, "Function", string.Empty);
        desc = Utility.GetChildLocalizedText(e, "Desc", string.Empty);
        useType = Utility.GetChildText(e, "UseType", UseType.TERM);
        visible = Utility.GetChildBoolean(e, "Visible", true);
        shopTab = Utility.ParseEnum<ShopTab>(Utility.GetChildText(e, "ShopTab", "NONE"), ShopTab.NONE);
        realPrice = Utility.GetChildLong(e, "RealPrice", 0);
        marketID = Utility.GetChildText(e, "MarketID", null);
        minLevel = (int)Utility.GetChildLong(e, "MinLevel", 0);
        maxLevel = (int)Utility.GetChildLong(e, "MaxLevel", 0);
        unitID = Utility.GetChildLong(e, "UnitID", 0);

        _sprite = new LazyLoad<Sprite>(Utility.GetChildText(e, "Sprite", null));
        _shopIcon = new LazyLoad<Sprite>(Utility.GetChildText(e, "ShopIcon", null));
        _nameTagSprite = new LazyLoad<Sprite>(Utility.GetChildText(e, "NameTagSprite", null));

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
            if (p.priceText == null)
                p.priceText = FormatPrice(p, -1);
            p.itemText = GetLocalizedAttribute(node, "ItemText");
            if (p.itemText == null)
                p.itemText = p.days > 0 ? LocalizerUtility.L("ItemDays_F", p.days) :
                    p.count > 0 ? LocalizerUtility.L("ItemCount_F", p.count) : LocalizerUtility.L("Infinite");
            prices.Add(p);
        }
    }

    private static string GetLocalizedAttribute(XmlNode node, string name)
    {
        XmlAttribute attr = node.Attributes != null ? node.Attributes[name] : null;
        return attr != null ? LocalizerUtility.L(attr.Value) : null;
    }

    /// <summary>
    /// Price text of the real-money price (priceType -1 only), else of prices[index] in coins (priceType 0) or
    /// rubies (1); -1 or a currency the option has no price in takes the one it has.
    /// </summary>
    public string GetPriceText(int priceType = -1, int index = 0)
    {
        if (priceType < 0 && realPrice > 0)
            return LocalizerUtility.L("RealMoney_F", realPrice / 100.0);
        if (index < 0 || index >= prices.Count)
            return string.Empty;
        return FormatPrice(prices[index], priceType);
    }

    private string FormatPrice(Price p, int priceType)
    {
        if (p.price <= 0 && p.cashPrice <= 0)
            return realPrice > 0 ? LocalizerUtility.L("RealMoney_F", realPrice / 100.0) : LocalizerUtility.L("Price_Free");
        if (p.cashPrice > 0 && (priceType == 1 || p.price <= 0))
            return LocalizerUtility.L("CashMoney_F", p.cashPrice);
        return LocalizerUtility.L("GameMoney_F", p.price);
    }

    /// <summary>
    /// Product id of the real-money purchase in the platform's store.
    /// </summary>
    public string GetMarketID()
    {
        return string.IsNullOrEmpty(marketID) ? "item_" + (long)id : marketID;
    }
}
