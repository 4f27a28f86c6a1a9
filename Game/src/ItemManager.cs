using System;
using network;

/// <summary>
/// Buys items and megaphones for the local player on the world server; Refresh is raised when a purchase
/// has changed the player's items or money.
/// </summary>
public class ItemManager
{
    private static ItemManager _instance;

    /// <summary>
    /// Raised only after a successful purchase, once the player data has been replaced.
    /// </summary>
    public event Action Refresh;

    public static ItemManager Get()
    {
        if (_instance == null)
            _instance = new ItemManager();
        return _instance;
    }

    /// <summary>
    /// Buys the first purchase option of resItem, in coins if it has a coin price, else in rubies;
    /// callback gets 1 on success, 0 on failure.
    /// </summary>
    public void BuyItem(ResourceItem resItem, Action<int> callback)
    {
        if (resItem == null)
        {
            if (callback != null)
                callback(0);
            return;
        }

        // Rubies (1) are used only when the first price has no coin price but a positive ruby
        // price. Everything else, including no prices at all, uses coins (0).
        int priceType = resItem.prices.Count > 0 && resItem.prices[0].price <= 0 && resItem.prices[0].cashPrice > 0 ? 1 : 0;

        WorldClient.Get().SendPacket(Packet.Type.BuyItem, new network.BuyItem()
        {
            itemID = resItem.id,
            priceType = priceType,
            untilAtType = 0
        },
        (Packet packet) =>
        {
            // The callback gets 1 only when ApplyBuyItemResult accepts the reply.
            bool success = ApplyBuyItemResult(packet);
            if (callback != null)
                callback(success ? 1 : 0);
        });
    }

    /// <summary>
    /// Asks for the text (and colour) of a megaphone and buys it.
    /// </summary>
    public void BuyMegaphone()
    {
        var popup = MyGameManager.Get().ShowPopup("Popup_InputMegaphone") as Popup_InputMegaphone;
        if (popup == null)
            return;

        popup.Initialize((text, isSpecial, color) =>
        {
            WorldClient.Get().SendPacket(Packet.Type.BuyMegaphone, new network.BuyMegaphone()
            {
                text = text,
                special = isSpecial,
                color = color.ToColor()
            }, HandleBuyItemResult);
            return true;
        }, 24);
    }

    /// <summary>
    /// Handles a BuyItemResult: reports its status, takes the updated player and raises Refresh.
    /// </summary>
    public void HandleBuyItemResult(Packet p)
    {
        // The success flag is dropped here; Refresh tells listeners instead.
        ApplyBuyItemResult(p);
    }

    private bool ApplyBuyItemResult(Packet p)
    {
        // A null packet returns false without reporting any status or hiding the loading screen.
        if (p == null)
            return false;

        BuyItemResult r = Utility.Get<BuyItemResult>(p);

        // The status is reported and the loading screen hidden before the success check, so
        // failures also show their message and clear the loading screen.
        MyGameManager.Get().HandleCommonStatus(r.status, r.message);
        MyGameManager.Get().HideLoading();

        if (!StatusCode.IsSuccess(r.status))
            return false;

        // A reply without a player keeps the current player data, but still raises Refresh.
        if (r.player != null)
            MyGameManager.Get().myPlayer.tplayer = r.player;

        if (Refresh != null)
            Refresh();
        return true;
    }
}
