using UnityEngine;

public class Constants
{
    /// <summary>
    /// Reward ids: an item's id, or the pseudo ids GAME_MONEY (coins) and CASH_MONEY (rubies).
    /// </summary>
    public class ItemIDs
    {
        public const long GAME_MONEY = -20001;
        public const long CASH_MONEY = -20003;

        /// <summary>
        /// Display text of a reward: "1,000 Coins", "5 Rubies", "Chef (7 days)", "Pet Snack x3" ...
        /// </summary>
        public static string GetName(long id, int level, int count, int days)
        {
            // Coins and rubies show only the count; level and days are ignored for them.
            if (id == GAME_MONEY)
                return LocalizerUtility.L("GameMoney_F", count);
            if (id == CASH_MONEY)
                return LocalizerUtility.L("CashMoney_F", count);

            ResourceItem item = ResourceManager.Get().GetItemByID(id);
            // An unknown id still gets a name, so a bad reward id never gives null.
            string name = item != null ? item.name : LocalizerUtility.L("Unknown_Item");
            // For example, level 3, count 2 and days 7 give "Lv.3 name", then the count text, then
            // the days in brackets.
            if (level > 0)
                name = Utility.SFormat("Lv.{0} {1}", level, name);
            if (count > 1)
                name += " " + LocalizerUtility.L("ItemCount_F", count);
            if (days > 0)
                name += " (" + LocalizerUtility.L("ItemDays_F", days) + ")";
            return name;
        }

        /// <summary>
        /// Icon of a reward.
        /// </summary>
        public static Sprite GetSprite(long id)
        {
            if (id == GAME_MONEY)
                return Resources.Load<Sprite>("UI/Icons/coin");
            if (id == CASH_MONEY)
                return Resources.Load<Sprite>("UI/Icons/ruby");

            ResourceItem item = ResourceManager.Get().GetItemByID(id);
            if (item == null)
                return null;
            // Returns null for an unknown id. The shop icon is preferred over the item sprite.
            return item.shopIcon != null ? item.shopIcon : item.sprite;
        }
    }
}
