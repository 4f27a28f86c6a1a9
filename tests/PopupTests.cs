using System;
using System.Collections;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using network;
using UnityEngine;
using Xunit;

// Lobby (L2, L7), achievements (A1-A3), bingo (B1) and the lobby's popups (P1-P4).
[Collection("Game")]
public class PopupTests
{
    const string P = "Scene_Lobby/popup_parent/", Coins = "Scene_Lobby/txtMyCoin: ", Ach = "Scene_Achievement/";
    readonly GameServer _server;
    public PopupTests(ServerFixture f) => _server = f.Server;

    // what other parts of the game do on the server
    void OnServer(Action<object, object> change)
    {
        // The server's private _state is reached by reflection; the change runs while holding that
        // state's Lock.
        object state = typeof(GameServer).GetField("_state", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_server);
        object me = ((IDictionary)state.GetType().GetField("Players").GetValue(state))[MyGameManager.Get().myPlayer.id];
        lock (state.GetType().GetField("Lock").GetValue(state)) change(state, me);
    }

    // another player, on a connection of its own, adds me as a friend
    OtherPlayer OtherAddsMe()
    {
        var other = new OtherPlayer(_server);
        // The test waits for the result, so the pocket money popup that follows comes from this
        // friend request.
        other.World(new AddFriend { playerID = MyGameManager.Get().myPlayer.id }).Wait<AddFriendResult>();
        Game.Do("wait 5", P + $"Popup_PocketMoney/txtText1: Guest{other.ID} sent you 500 coins of pocket money!");
        return other;
    }

    static void Gone(string line, string text)
    {
        Player.Do(line);
        // The line keeps running for up to 150 steps until the text is gone; on failure the screen
        // is shown.
        Assert.True(Player.RunUntil(() => !Game.Shown(text), 150), Game.Screen());
    }

    static void Yes(string line, string expected)
    {
        // The action must open the alert first; OnYes then confirms it and must lead to the
        // expected text.
        Game.Do(line, P + "Popup_Alert/");
        Game.Do("OnYes", expected);
    }

    // L2: a room made on the server shows in the lobby's list without input
    [Fact]
    public void RoomListRefreshesByItself()
    {
        Game.Start();
        OnServer((s, _) => s.GetType().GetMethod("NewRoom").Invoke(s, new object[] { "Fresh", 0, 0, 8, 1L, "" }));
        // The wait of 100 with no input in between shows that the list refreshes by itself.
        Game.Do("wait 100", "Scene_Lobby/tableRooms/Section1/prefabs[1](Clone)/Name: Fresh");
    }

    // L7: each scene and popup of the lobby opens, Escape goes back (in the lobby: the exit popup)
    [Fact]
    public void LobbyOpensEveryPlaceAndEscapeComesBack()
    {
        Game.Start();
        foreach (var scene in new[] { "Shop", "Clan", "Achievement", "Ranking" })
        {
            Player.Do("On" + scene);
            Assert.True(Player.RunUntil(() => MyGameManager.Get().scene?.GetType().Name == "Scene_" + scene, 150), scene);
            // A new guest has 1,000 coins, so the lobby's coin text confirms the return.
            Game.Do("Escape", Coins + "1,000");
        }
        foreach (var (open, popup) in new[] { ("OnEvent", "Menu"), ("OnSettings", "Settings"), ("OnFriends", "Friends"), ("OnAddCoin", "CoinShop"),
            ("OnSelectServer", "SelectServer"), ("OnBingo", "Bingo"), ("OnMyProfile", "PlayerInfo"), ("Escape", "Exit/txtText: Quit the game?") })
        {
            Game.Do(open, P + "Popup_" + popup);
            Gone("Escape", P);
        }
        // The blank popup takes this Escape, so no exit popup may open until the next one.
        Player.Do("OnAddRuby");   // a popup with no script: blank, open until Escape closes it
        Player.Do("Escape");
        Assert.False(Game.Sees(P + "Popup_Exit"));
        Game.Do("Escape", P + "Popup_Exit");
    }

    // A1, A2: my progress; the daily visit's reward, once (a 2nd tap before the list comes back)
    [Fact]
    public void AchievementsShowProgressAndGiveTheRewardOnce()
    {
        Game.Start();
        Game.Do("OnAchievement", Ach + "selectedCell/Status: Get reward");
        Assert.Contains(Ach + "selectedCell/Name: Daily Visit", Player.Screen());
        Assert.Contains(Ach + "tableNormal/prefabCell(Clone)/EXPText: 0/3", Player.Screen());
        Player.Do("selectedCell");
        // The second tap comes before the list returns, yet the alert says the reward was already
        // taken.
        Game.Do("selectedCell", Ach + "popup_parent/Popup_Alert/txtText: You have already taken this reward.");
        Gone("OnOK", Ach + "selectedCell/Status: Get reward");
        // 1,000 + 100: the reward is paid exactly once.
        Game.Do("OnBack", Coins + "1,100");
    }

    // A1: a purchase counts for Shopper, a crop put on my farm for Green Thumb (which the land's 3 crops finish)
    [Fact]
    public void PurchasesAndCropsCountForTheirAchievements()
    {
        Game.Start();
        Game.Do("OnAddCoin", P + "Popup_CoinShop/btCells[0]/Name: 10,000 Coins");
        // 1,000 + 10,000 = 11,000 coins.
        Yes("btCells 0", Coins + "11,000");
        Gone("Escape", P + "Popup_CoinShop");
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome");
        Game.Do("MyGameManager.ShowPopup Popup_JoinFarms", "Scene_Game/popup_parent/Popup_JoinFarms/table/");
        Game.Do("Popup_JoinFarms 0 0", "Scene_Game/txtName: Guest");
        Player.Do("table 0 2");
        // Each placement gets 5 steps before the next, and all three use up item 32001.
        for (int i = 0; i < 3; i++) { Player.Do("Terrain2DCursor.OnPlaceOK"); Player.Step(5); }
        Assert.True(Player.RunUntil(() => MyGameManager.Get().myPlayer.GetItemByDataID(32001).count == 0, 100), Game.Screen());
        Game.Do("OnLeave", Coins + "10,900");
        // Shopper shows one purchase out of 3.
        Game.Do("OnAchievement", Ach + "tableNormal/prefabCell(Clone)/EXPText: 1/3");
        Assert.Contains(Ach + "tablePocketFarm/prefabCell(Clone)/EXPText: 3/3", Player.Screen());
    }

    // A3: not signed in (stand-in), the Google Play button opens nothing
    [Fact]
    public void GooglePlayAchievementsNeedASignIn()
    {
        Game.Start();
        Game.Do("OnAchievement", Ach + "selectedCell/Name: Daily Visit");
        Game.Do("OnGooglePlayAchievement", Ach + "selectedCell/Name: Daily Visit");
        Assert.DoesNotContain(Player.Screen(), l => l.Contains("Popup_"));
    }

    // B1: draw, sure draw, change final reward and board (free once), tooltip, clear the wait (rubies)
    [Fact]
    public void BingoBoardPlaysWithBingoPointsAndRubies()
    {
        Game.Start();
        Game.Do("OnBingo", P + "Popup_Bingo/txtPoints_Change_Board: Free");
        Game.Do("Popup_Bingo.OnDoBingo", P + "Popup_Bingo/txtBingoPoints: 90");
        Yes("Popup_Bingo.OnCorrectOpen", P + "Popup_Bingo/txtBingoPoints: 60");
        Yes("Popup_Bingo.OnChangeFinalReward", P + "Popup_Bingo/txtPoints_Change_FinalReward: 20");
        Yes("Popup_Bingo.OnChagneBoard", P + "Popup_Bingo/txtPoints_Change_Board: 20");
        // The points are still 60 after both changes.
        Assert.Contains(P + "Popup_Bingo/txtBingoPoints: 60", Player.Screen());
        string reward = Player.Screen().First(l => l.Contains("txtFinalRewardName: ")).Split(": ")[1];
        Game.Do("Popup_Bingo.OnRewardDetail 12", P + "Popup_ItemTooltip/txtName: " + reward);
        Gone("Escape", "Popup_ItemTooltip");
        // Clearing the wait costs a new guest's 10 rubies, which leaves 0.
        Game.Do("Popup_Bingo.OnClearNextInitializationTime", P + "Popup_Alert/btYes/Text: 10 rubies");
        Game.Do("OnYes", "Scene_Lobby/txtMyRuby: 0");
    }

    [Fact]
    public void BingoLinesGiveTheirRewardsAndPointsRunOut()
    {
        Game.Start();
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: ");
        for (int i = 0; i < 13; i++)   // a round gives 50 points (GameData Room/BingoPoints): 100 + 13 * 50 for the 25 cells
        {
            Player.Do("OnStartGame");
            Assert.True(Player.RunUntil(() => Game.Shown("Scene_Game/popup_parent/Popup_GameResult/txtTitle: "), 600), Game.Screen());
            Gone("OnOK", "Scene_Game/popup_parent/Popup_GameResult/");
        }
        Game.Do("OnLeave", Coins);
        Game.Do("OnBingo", P + "Popup_Bingo/txtBingoPoints: 750");
        // Each sure open costs 30 points, so the 25th brings 750 down to exactly 0.
        for (int i = 1; i <= 25; i++) Yes("Popup_Bingo.OnCorrectOpen", P + $"Popup_Bingo/txtBingoPoints: {750 - 30 * i}");
        // the 12 lines of pack 90002 (1,800 coins, 9 rubies, items)
        Game.Do("wait 5", Coins + "2,800");
        Assert.Contains("Scene_Lobby/txtMyRuby: 19", Player.Screen());
        Yes("Popup_Bingo.OnChagneBoard", P + "Popup_Bingo/txtPoints_Change_Board: 20");   // the free change
        // The points are 0 after all 25 cells, so the next sure open is refused.
        Yes("Popup_Bingo.OnCorrectOpen", P + "Popup_Alert/txtText: Not enough bingo points.");
    }

    // P1: the coins piled up (full for a new player), the gift they fill, the help
    [Fact]
    public void CoinSupplyGivesCoinsThenAGift()
    {
        Game.Start();
        MyGameManager.Get().ShowPopup("Popup_CoinSupply");   // as the room's Panel_Community does
        Game.Do("wait 5", P + "Popup_CoinSupply/txtCoinGrade: Coins per supply: 1,000 coins");
        // A new player's supply is full: 1,000 + 1,000 = 2,000.
        Game.Do("OnGetCoin", Coins + "2,000");
        Game.Do("wait 5", P + "Popup_CoinSupply/txtGiftEXP: 100%");
        Game.Do("OnGetGift", P + "Popup_CoinSupply/txtGiftGrade: Gift level 1");
        // The gift is item 3101, count 1.
        Assert.Contains(MyGameManager.Get().myPlayer.tplayer.@private.items, i => i.dataID == 3101 && i.count == 1);
        // The gift's progress was used up by the first tap.
        Game.Do("OnGetGift", P + "Popup_Alert/txtText: The gift is not ready yet.");
        Game.Do("OnShowCoinHelp", P + "Popup_CoinSupply_Help/txtCoinHowto: Coins pile up while you are away, up to 1,000.");
        Assert.Contains(P + "Popup_CoinSupply_Help/txtTitle: How coin supply works", Player.Screen());
        // The piled coins were collected above, so nothing is left.
        Game.Do("OnGetCoin", P + "Popup_Alert/txtText: There are no coins to collect yet.");
    }

    // P3: players who add me send pocket money; I take it, up to 3 a day
    [Fact]
    public void PocketMoneyFromFriendsUpToThreeADay()
    {
        Game.Start();
        for (int i = 1; i <= 4; i++)
        {
            // Each friend's connection closes at the end of its pass.
            using var other = OtherAddsMe();
            // Taking pays 500 each time, giving 1,500, 2,000 and 2,500; the fourth friend's money
            // is refused.
            Game.Do("OnTake", i < 4 ? Coins + $"{1000 + 500 * i:n0}" : "Scene_Lobby/panelCenterLabel/txtCenterLabel: You have taken all");
            Gone("Escape", "Popup_PocketMoney");
        }
    }

    // P4: my card (introduction, photo); a follower's: add as friend, follow
    [Fact]
    public void PlayerInfoShowsCardsAndMakesFriends()
    {
        Game.Start();
        Game.Do("OnMyProfile", P + "Popup_PlayerInfo/txtKills: 0");
        Game.Do("OnChangeIntroduction", P + "Popup_Input/txtTitle: Introduce yourself.");
        Player.Do("input Hello there");
        Game.Do("OnOK", P + "Popup_PlayerInfo/txtIntroduction: Hello there");
        Player.Do("OnChangePhoto");
        string photo = $"http://127.0.0.1:{_server.WebPort}/dynamic/profiles/{MyGameManager.Get().myPlayer.id}.jpg";
        // Polls the web server until the new photo is served.
        Assert.True(Player.RunUntil(() => new HttpClient().GetAsync(photo).Result.IsSuccessStatusCode, 150));
        Gone("Escape", "Popup_PlayerInfo");

        using var other = OtherAddsMe();
        Gone("Escape", "Popup_PocketMoney");
        // Being added by another makes that player a follower, not a friend, so Friends still
        // shows 0.
        Game.Do("OnFriends", P + "Popup_Friends/txtTitle: Friends (0)");
        Game.Do("OnTabFollowers", P + "Popup_Friends/txtTitle: Followers (1)");
        Game.Do("table 0", P + "Popup_PlayerInfo/txtStatus: Online");
        // The second add of the same player is refused.
        foreach (var alert in new[] { $"You added Guest{other.ID} as a friend.", $"You have already added Guest{other.ID}." })
        {
            Game.Do("OnAddFriend", P + "Popup_Alert/txtText: " + alert);
            Gone("OnOK", "Popup_Alert");
        }
        // The friend is connected only to the world and in no room, so following is refused.
        Game.Do("OnFollow", P + $"Popup_Alert/txtText: Guest{other.ID} is not in a room.");
    }
}
