using System.Linq;
using network;
using UnityEngine;
using Xunit;

// The shop (S1-S6) and the lobby's event menu, megaphones, centre label and login notice (L4, L5, L6, L8).
// A new guest has 1,000 coins and 10 rubies.
[Collection("Game")]
public class ShopTests
{
    const string Row = "Scene_Shop/npcSay/tableShop/prefabCell(Clone)/", Alert = "Scene_Shop/popup_parent/Popup_Alert/txtText: ";
    /// <summary>
    /// The whole fixture is kept, and the server is reached as _server.Server.
    /// </summary>
    readonly ServerFixture _server;

    public ShopTests(ServerFixture server) { _server = server; }

    /// <summary>Goes to the shop and opens a tab of the NPC's shop (0 avatars, 1 mad avatars, 2 special).</summary>
    static void Shop(int tab, string firstItem)
    {
        Game.Do("OnShop", "Scene_Shop/npcSay/prefabSelection(Clone)/Text: Never mind");
        // Tab 0 is selection 2 of the NPC, tab 2 is selection 4.
        Game.Do("npcSay " + (tab + 2), Row + "Name: " + firstItem);
    }

    [Fact] // L4
    public void CheckInGivesTheDailyCoinsOnce()
    {
        Game.Start();
        Game.Do("OnEvent", "Scene_Lobby/popup_parent/Popup_Menu/prefabButton(Clone)/Text: Daily check-in");
        // 1,000 + 300 = 1,300 coins.
        Game.Do("Popup_Menu 2", "Scene_Lobby/popup_parent/Popup_Alert/txtText: Check-in day 1: you got 300 coins!");
        Game.Do("Popup_Alert.OnOK", "Scene_Lobby/txtMyCoin: 1,300");
        Game.Do("OnEvent", "Scene_Lobby/popup_parent/Popup_Menu/prefabButton(Clone)/Text: Daily check-in");
        Game.Do("Popup_Menu 2", "Scene_Lobby/popup_parent/Popup_Alert/txtText: You have already checked in today.");
        Assert.True(Game.Sees("Scene_Lobby/txtMyCoin: 1,300"));
    }

    [Fact] // L5: a megaphone costs 1,000 coins and reaches every world connection
    public void MegaphoneIsBoughtAndShownToEveryone()
    {
        Game.Start();
        using var other = new OtherPlayer(_server.Server);   // another player's game
        // The first packet on a new connection is its LoginResult.
        Assert.Equal(Packet.Type.LoginResult, other.Got.First().type);
        Game.Do("Panel_Megaphone.OnBuyMegaphone", "Scene_Lobby/popup_parent/Popup_InputMegaphone/txtTitle: Megaphone");
        Game.Do("input hello all", "Scene_Lobby/popup_parent/Popup_InputMegaphone/input: hello all");
        // The megaphone costs all of a new guest's 1,000 coins.
        Game.Do("Popup_InputMegaphone.OnBuyMegaphone 0", "Scene_Lobby/txtMyCoin: 0");
        // The lobby shows the name after "Lv.1 ", and the megaphone's text starts with that name.
        string name = Player.Screen().Find(l => l.StartsWith("Scene_Lobby/txtName: ")).Substring("Scene_Lobby/txtName: Lv.1 ".Length);
        Game.Do("wait 30", "Scene_Lobby/panelMegaphone/prefabCell(Clone): " + name + ": hello all");
        GotMegaphone got = other.Wait<GotMegaphone>();
        Assert.Equal(name + ": hello all", got.text);
        // A plain megaphone is white.
        Assert.Equal(0xFFFFFFu, got.color);
    }

    [Fact] // L6: a special (coloured) megaphone costs 10 rubies and is every lobby's centre label
    public void SpecialMegaphoneIsTheCentreLabel()
    {
        Game.Start();
        Game.Do("OnShop", "Scene_Shop/txtMyRuby: 10");
        Game.Do("OnBuyMegaphone", "Scene_Shop/popup_parent/Popup_InputMegaphone/txtSpecial: Coloured (10 rubies)");
        Game.Do("input big news", "Scene_Shop/popup_parent/Popup_InputMegaphone/input: big news");
        Game.Do("Popup_InputMegaphone.OnBuyMegaphone 1", "Scene_Shop/popup_parent/Popup_ColorInput/txtPreview: big news");
        Game.Do("Popup_ColorInput.OnOK", "Scene_Shop/panelCenterLabel/txtCenterLabel: Guest");
        // 10 - 10 = 0 rubies.
        Assert.True(Player.RunUntil(() => Game.Shown("Scene_Shop/txtMyRuby: 0"), 60), Game.Screen());
        Assert.True(Player.RunUntil(() => !Game.Shown("Scene_Shop/panelCenterLabel/"), 200), Game.Screen());   // it fades out
    }

    [Fact] // L8
    public void LoginNoticeIsShownAtTheLobby()
    {
        // Skipping the server choice is the path where the login notice is expected at the lobby.
        Game.Start(chooseServer: false);
        Game.Do("wait 1", "Scene_Lobby/popup_parent/Popup_Notice/txtDetails: Welcome, Guest");
        Assert.True(Game.Sees("Scene_Lobby/popup_parent/Popup_Notice/btCustom/Text: Visit the cafe"));
    }

    [Fact] // S1
    public void ShopShowsMyMoneyAndTheItemsForSale()
    {
        Game.Start();
        Shop(0, "Farmer Boy");
        Assert.True(Game.Sees("Scene_Shop/txtMyCoin: 1,000") && Game.Sees("Scene_Shop/txtMyRuby: 10"));
        // Farmer Boy for 7 days costs 3,000 coins, more than a new guest has.
        Assert.True(Game.Sees(Row + "Buy/Text: 7 days\\n3,000 coins") && Game.Sees(Row + "Buy/Text: Permanent\\n50 rubies"));
    }

    [Fact] // S2: the pet snack costs 500 coins and is mine then
    public void BuyAnItem()
    {
        Game.Start();
        Shop(2, "Pet Snack");
        Game.Do("tableShop 9", Alert + "Buy Pet Snack?");
        // 1,000 - 500 = 500 coins.
        Game.Do("Popup_Alert.OnYes", "Scene_Shop/txtMyCoin: 500");
        Game.Do("wait 1", Row + "Buy/Text: Permanent");
    }

    [Fact]
    public void NotEnoughMoneyIsTheGamesAlert()
    {
        Game.Start();
        Shop(0, "Farmer Boy");
        Game.Do("tableShop 0", Alert + "Buy Farmer Boy?");
        // 3,000 > 1,000, so the game refuses the purchase and the coins stay at 1,000.
        Game.Do("Popup_Alert.OnYes", Alert + "Not enough coins.");
        Assert.True(Game.Sees("Scene_Shop/txtMyCoin: 1,000"));
    }

    [Fact] // a lucky box shows what it held; buying again costs its price again
    public void LuckyBoxShowsTheItemsItHeld()
    {
        Game.Start();
        Shop(2, "Lucky Box");
        Game.Do("tableShop 11", Alert + "Buy Lucky Box?");
        Game.Do("Popup_Alert.OnYes", "Scene_Shop/popup_parent/Popup_GotItems/tableView/prefabCell(Clone)/0/txtName: ");
        // The box cost all 10 rubies, so buying again must be refused.
        Assert.True(Game.Sees("Scene_Shop/txtMyRuby: 0") && Game.Sees("Scene_Shop/popup_parent/Popup_GotItems/txtBuy: 10 rubies"));
        Assert.DoesNotContain(Player.Screen(), l => l.EndsWith("/txtEXP: 0/0"));   // a pet's only
        Game.Do("Popup_GotItems.OnBuy", Alert + "Not enough rubies.");
    }

    /// <summary>A new guest in the shop: its 10 rubies for 10,000 coins.</summary>
    static void RubiesForCoins()
    {
        Game.Start();
        Game.Do("OnShop", "Scene_Shop/npcSay/prefabSelection(Clone)/Text: Never mind");
        Game.Do("OnAddCoin", "Scene_Shop/popup_parent/Popup_CoinShop/btCells[0]/Name: 10,000 Coins");
        Game.Do("btCells 0", Alert + "Buy 10,000 Coins?");
        Game.Do("Popup_Alert.OnYes", "Scene_Shop/txtMyCoin: 11,000");
        // Leaving the coin shop shows 11,000 coins and 0 rubies.
        Game.Do("Escape", "Scene_Shop/txtMyRuby: 0");
    }

    [Fact] // S3: rubies for coins, an avatar for coins, then it is worn, also after the player is fetched again
    public void UseAnItem()
    {
        RubiesForCoins();
        Game.Do("npcSay 2", Row + "Name: Farmer Boy");
        Game.Do("tableShop 0", Alert + "Buy Farmer Boy?");
        Game.Do("Popup_Alert.OnYes", Row + "Buy/Text: 7 days left");
        Game.Do("tableShop 0", Row + "Buy/Text: In use");
        // Focus fetches the player again; the avatar must stay in use.
        Game.Do("OnApplicationFocus true", Row + "Buy/Text: In use");
        // 11,000 - 3,000 = 8,000.
        Assert.True(Game.Sees("Scene_Shop/txtMyCoin: 8,000"));
    }

    [Fact] // S3: a trail item, used, is on my unit in a room: its trailer leaves the item's sprite where I walk
    public void ATrailUsedFollowsMyUnitInARoom()
    {
        Game.Start();
        Shop(2, "Clover Trail");
        Game.Do("tableShop 12", Alert + "Buy Clover Trail?");
        Game.Do("Popup_Alert.OnYes", Row + "Buy/Text: 7 days left");
        Game.Do("tableShop 12", Row + "Buy/Text: In use");
        Game.Do("OnLobby", "Scene_Lobby/txtMyCoin: 0");
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome");
        UnitTrailer trailer = Scene_Game.Get().myPlayerUnit._starter.trailer;
        // The trail's sprite must be the one of item 4101.
        Assert.True(trailer.trailEnabled && trailer.resSprite == ResourceManager.Get().GetItemByID(4101).trail.resSprite);
        Game.Do("RightArrow 20", "Scene_Game/txtName: ");
        // Walking must leave copies of the trail's sprite behind.
        Assert.NotEmpty(Object.FindObjectsOfType<AnimatedSprite>().Where(a => a.resSprite == trailer.resSprite));
    }

    [Fact] // S3: a pet snack is given to my pet (none worn: refused), from its shop row or from the pet's cell
    public void APetItemIsGivenToMyPet()
    {
        const string Use = "Scene_Shop/popup_parent/Popup_UseItem/";
        RubiesForCoins();
        Game.Do("npcSay 4", Row + "Name: Pet Snack");
        Game.Do("tableShop 9", Alert + "Buy Pet Snack?");
        // 11,000 - 500 = 10,500.
        Game.Do("Popup_Alert.OnYes", "Scene_Shop/txtMyCoin: 10,500");
        // No pet is worn yet, so the snack is refused.
        Game.Do("tableShop 9", Alert + "You have no pet to use it on.");
        Game.Do("Popup_Alert.OnOK", Row + "Name: Puppy");
        Game.Do("tableShop 7", Alert + "Buy Puppy?");
        // 10,500 - 5,000 = 5,500.
        Game.Do("Popup_Alert.OnYes", "Scene_Shop/txtMyCoin: 5,500");
        Game.Do("tableShop 7", Row + "Buy/Text: In use");
        Player.Do("tableShop 9");
        TItem Mine(long id) => MyGameManager.Get().myPlayer.GetItemByDataID(id);
        // Each snack gives 20 exp and takes one: 5 snacks become 4 and the exp becomes 20.
        Assert.True(Player.RunUntil(() => Mine(3001).exp == 20 && Mine(3101).count == 4, 60), Game.Screen());
        (MyGameManager.Get().ShowPopup("Popup_GotItems") as Popup_GotItems).Initialize(new[] { Mine(3001) }, new[] { -1 }, new[] { 0 }, 0);   // a lucky box's puppy
        Assert.True(Game.Sees("Scene_Shop/popup_parent/Popup_GotItems/tableView/prefabCell(Clone)/0/panelEXP/txtEXP: 20/100"));
        Assert.True(Object.FindObjectOfType<ShopItem_Cell>().btUseItem.isActiveAndEnabled);
        Game.Do("ShopItem_Cell.OnUseItem", Use + "txtDesc: Give Pet Snack to your pet?");
        Assert.Contains(Use + "txtCount: x4", Player.Screen());
        Player.Do("Popup_UseItem.OnOK");
        // The second snack: 40 exp, 3 left.
        Assert.True(Player.RunUntil(() => Mine(3001).exp == 40 && Mine(3101).count == 3 && !Game.Shown(Use), 60), Game.Screen());
        for (int left = 2; left >= 0; left--)
        {
            Player.Do("tableShop 9");
            // A used-up item is null, read here as a count of 0.
            Assert.True(Player.RunUntil(() => (Mine(3101)?.count ?? 0) == left, 60), Game.Screen());
        }
        Assert.True(Mine(3101) == null && Mine(3001).level == 2, Game.Screen());   // used up: no longer mine
        // With the snacks gone, the row offers the purchase again.
        Game.Do("tableShop 9", Alert + "Buy Pet Snack?");
    }

    [Fact] // S4: the tooltip of an item (the bingo board's rewards open it)
    public void ItemTooltip()
    {
        Game.Start();
        Player.Do("MyGameManager.ShowPopup Popup_ItemTooltip");
        Game.Do("Popup_ItemTooltip.Initialize 1001 0 7", "Scene_Lobby/popup_parent/Popup_ItemTooltip/txtName: Farmer Boy");
        Assert.True(Game.Sees("Scene_Lobby/popup_parent/Popup_ItemTooltip/txtUntilAt: 7 days"));
    }

    [Fact] // S5: a random name colour costs 1,000 coins and colours the name
    public void NpcShopChangesTheNameColour()
    {
        Game.Start();
        Shop(2, "Random Name Colour");
        Game.Do("tableShop 2", "Scene_Shop/popup_parent/Popup_Alert/btYes/Text: 1,000 coins");
        // The colour costs all 1,000 coins.
        Game.Do("Popup_Alert.OnYes", "Scene_Shop/txtMyCoin: 0");
        // The coloured name carries a color tag in the lobby.
        Game.Do("OnLobby", "Scene_Lobby/txtName: Lv.1 <color=#");
    }

    [Fact] // clan name items need a clan; the name change its price
    public void NameItemsNeedAClanAndTheirPrice()
    {
        Game.Start();
        Shop(2, "Random Clan Colour");
        Game.Do("tableShop 5", Alert + "Buy Random Clan Colour?");
        Game.Do("Popup_Alert.OnYes", Alert + "You are not in a clan.");
        // The clan colour was refused, so the coins stay at 1,000.
        Game.Do("Escape", "Scene_Shop/txtMyCoin: 1,000");
        Game.Do("tableShop 0", "Scene_Shop/popup_parent/Popup_Input/txtBtOkay: 100 rubies");
        Game.Do("input Bob", "Scene_Shop/popup_parent/Popup_Input/input: Bob");
        // The name change costs 100 rubies and a new guest has 10.
        Game.Do("Popup_Input.OnOK", Alert + "Not enough rubies.");
    }

    [Fact] // S6: a promotion's payment never completes, and a real-money purchase is refused by the server
    public void RealMoneyPurchasesAnswerUnpaid()
    {
        Game.Start();
        Game.Do("MyGameManager.ShowPopup Popup_Promotion", "Scene_Lobby/popup_parent/Popup_Promotion/btCells[0]/Price: $0.99");
        Game.Do("btCells 0", "Scene_Lobby/popup_parent/Popup_Alert/txtText: Buy Starter Pack?");
        // The rubies stay at 10 because the payment never completes.
        Game.Do("Popup_Alert.OnYes", "Scene_Lobby/txtMyRuby: 10");
        Game.Do("wait 30", "Scene_Lobby/popup_parent/Popup_Promotion/btCells[0]/Price: $0.99");
        PlayerPrefs.SetInt("LAST_PURCHASED_ITEM_ID", 11011);   // a purchase the store had finished: restored at the shop
        Game.Do("OnShop", Alert + "Your last purchase was not finished.");
        Game.Do("Popup_Alert.OnOK", Alert + "The purchase could not be verified.");
        // The refused restore also removes the saved purchase id.
        Assert.True(Game.Sees("Scene_Shop/txtMyRuby: 10") && !PlayerPrefs.HasKey("LAST_PURCHASED_ITEM_ID"));
        MyGameManager.Get().myPlayer.tplayer.@private.promotion3 = true;   // as the login of one who bought it
        // With promotion3 set, cell 2 shows as purchased.
        Game.Do("MyGameManager.ShowPopup Popup_Promotion", "Scene_Shop/popup_parent/Popup_Promotion/btCells[2]/Price: Purchased");
    }
}
