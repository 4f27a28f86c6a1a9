/*
 * Builds an achievement definition from an XML node, adding type, description, completion
 * parameters and rewards to the id, name and tags that ResourceBase reads. A missing child element
 * or attribute leaves the field at its prior value, so visible and initialOpen default to true and
 * the numbers default to zero.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Xml;
using UnityEngine;

public class ResourceAchievement : ResourceBase 
{
    public class Type
    {
        public const string NORMAL = "NORMAL";
        public const string DAILY = "DAILY";
        public const string GOOGLE_PLAY = "GOOGLE_PLAY";
        public const string POCKET_FARM = "POCKET_FARM";
    }

    /// <summary>
    /// Progress values: DOING is 0, COMPLETED is 100, and GOT_REWARD sits one past completion.
    /// </summary>
    public class State
    {
        public const int DOING = 0;
        public const int COMPLETED = 100;
        public const int GOT_REWARD = 101;
    }

    public string type;
    public string desc;
    public long completeParam1;
    public long completeParam2;
    public long completeParam3;
    public long completeParam4;
    public long rewardGameMoney;
    public long rewardCashMoney;
    public long rewardItemID;
    public int rewardItemCount;
    public int rewardItemLevel;
    public int rewardItemDays;
    public int rewardGooglePoint;
    public string googleAchievementID;
    public string webURL;
    public bool visible = true;
    public bool initialOpen = true;

    public ResourceAchievement(ResourceManager manager, XmlNode e) : base(e)
    {
        type = Utility.GetChildText(e, "Type", type);
        desc = Utility.GetChildLocalizedText(e, "Desc", desc);
        googleAchievementID = Utility.GetChildText(e, "GoogleAchievementID", null);
        visible = Utility.GetChildBoolean(e, "Visible", visible);
        initialOpen = Utility.GetChildBoolean(e, "InitialOpen", initialOpen);
        // The four completion parameters are attributes of a Complete child; without that child
        // they all stay zero.
        XmlNode cnode = e.SelectSingleNode("Complete");
        if (cnode != null)
        {
            completeParam1 = Utility.GetAttributeLong(cnode, "Param1", completeParam1);
            completeParam2 = Utility.GetAttributeLong(cnode, "Param2", completeParam2);
            completeParam3 = Utility.GetAttributeLong(cnode, "Param3", completeParam3);
            completeParam4 = Utility.GetAttributeLong(cnode, "Param4", completeParam4);
        }
        XmlNode rnode = e.SelectSingleNode("Reward");
        if (rnode != null)
        {
            rewardGameMoney = Utility.GetAttributeLong(rnode, "GameMoney", rewardGameMoney);
            rewardCashMoney = Utility.GetAttributeLong(rnode, "CashMoney", rewardCashMoney);
            rewardItemID = Utility.GetAttributeLong(rnode, "ItemID", rewardItemID);
            rewardItemCount = Utility.GetAttributeInt(rnode, "ItemCount", rewardItemCount);
            rewardItemLevel = Utility.GetAttributeInt(rnode, "ItemLevel", rewardItemLevel);
            rewardItemDays = Utility.GetAttributeInt(rnode, "ItemDays", rewardItemDays);
            rewardGooglePoint = Utility.GetAttributeInt(rnode, "GooglePoint", rewardGooglePoint);
            // A money reward is rewritten as an item reward using the money's item id. Cash is
            // checked second, so if both are set, e.g. GameMoney 500 and CashMoney 10, the result
            // is the cash item with count 10.
            if (rewardGameMoney > 0)
            {
                rewardItemID = Constants.ItemIDs.GAME_MONEY;
                rewardItemCount = (int) rewardGameMoney;
            }
            if (rewardCashMoney > 0)
            {
                rewardItemID = Constants.ItemIDs.CASH_MONEY;
                rewardItemCount = (int)rewardCashMoney;
            }
        }
        // With no default given, an achievement without WebURL keeps a null link.
        webURL = Utility.GetChildLocalizedText(e, "WebURL", null);
    }
}
