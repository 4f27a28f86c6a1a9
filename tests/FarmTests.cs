using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using network;
using UnityEngine;
using Xunit;

// The farm (F1-F7). No script opens the farm list (a room button's wiring): MyGameManager.ShowPopup does, as that
// button would. The room's other player is an OtherPlayer.
[Collection("Game")]
public class FarmTests
{
    /// <summary>
    /// Game.Do matches a screen line by its start, so these paths stop where a row index or a text
    /// begins.
    /// </summary>
    const string G = "Scene_Game/", P = G + "popup_parent/", Tiles = G + "panelPutTiles/table/prefabCell(Clone)/";
    readonly GameServer _server;
    public FarmTests(ServerFixture f) => _server = f.Server;

    static TPlayer Me => MyGameManager.Get().myPlayer.tplayer;
    static Terrain2D Field => Scene_Game.Get().terrain;

    // from the lobby into the Welcome room, and from its farm list (mine comes first) into my farm
    static void EnterMyFarm(bool start = true)
    {
        // With start false the game goes on from the lobby without a new login, so my progress
        // carries over between visits.
        if (start) Game.Start();
        Game.Do("tableRooms 1 0", G + "txtName: Welcome");
        OpenFarmList();
        // My farm is the list's top row; (1/8) means no one else is in it yet.
        Game.Do("Popup_JoinFarms 0 0", G + $"txtName: {Me.@public.name}'s Farm (1/8)");
    }

    static void OpenFarmList() => Game.Do("MyGameManager.ShowPopup Popup_JoinFarms", P + "Popup_JoinFarms/table/");

    /// <summary>
    /// Touch takes world coordinates and turns them into the screen point the input expects.
    /// Invariant formatting keeps a decimal point whatever the culture.
    /// </summary>
    static void Touch(float x, float y) { var p = Camera.main.WorldToScreenPoint(new Vector3(x, y)); Player.Do(FormattableString.Invariant($"touch {p.x} {p.y}")); }

    // F1: my farm: the Farm map and its field (four layers of tiles), usable up to 10 x 10 tiles
    [Fact]
    public void MyFarmShowsItsMapAndField()
    {
        EnterMyFarm();
        Assert.Contains(G + "txtMapName: Farm", Player.Screen());
        TFieldData d = Field.tfieldData;
        // The data is 16 x 16 but only maxWidth 10 is usable: below, column 10 is solid and (9, 9)
        // is open.
        Assert.Equal((16, 16, 10, 4), (d.width, d.height, d.maxWidth, d.layers.Count));
        Assert.True(Field.isMyField && Field.terrainLocker.isShowLocked);
        Assert.Equal(128, Field.autoTileMap.GetAutoTile(0, 15, 0).Id);
        Assert.True(Field.isSolid(10, 0) && !Field.isSolid(9, 9));
    }

    // F2: a tile I have none of is bought (3 carrots, 100 coins) and put where I move the cursor; the field sees it
    [Fact]
    public void PuttingATileBuysItAndShowsItToTheField()
    {
        EnterMyFarm();
        using var bot = new OtherPlayer(_server, MyGameManager.Get().room.troom.id);
        Player.Do("table 0 2");
        // 64 px left and 32 px down on screen move the cursor two tiles left and one down, from my
        // tile (5, 8) to (3, 7).
        Player.Do("drag 640 376 576 344");   // the cursor: from my tile, 2 left and 1 down (my unit stays)
        IntVector2 at = Field.ConvToTile(Field.tileCursor.transform.position);
        Assert.Equal((3, 7), (at.x, at.y));
        Game.Do("Terrain2DCursor.OnPlaceOK", Tiles + "1/Days: (x2)");
        // The 1,000 starting coins less the 100 paid for the tile.
        Assert.Equal(900, Me.@private.gameMoney);
        PutTile put = bot.Wait<PutTile>();
        // The other player in the room is told the tile and the cursor's position.
        Assert.Equal((32001, at.x, at.y), (put.tile.dataID, put.posX, put.posY));
        // The placed tile is read back from layer 3.
        Assert.Equal(32001, Field.GetDynamicTile(3, at.x, at.y).dataID);
    }

    // F3: touching a crop offers to water it: with no water refused; bought water halves its time left
    [Fact]
    public void WateringACropHalvesItsTimeLeft()
    {
        EnterMyFarm();
        Player.Do("table 0 2");
        Game.Do("Terrain2DCursor.OnPlaceOK", Tiles + "1/Days: (x2)");
        // (176, 256) touches the crop just planted at my tile, (5, 8), the tile read at the end.
        Touch(176, 256);
        Game.Do("wait 5", P + "Popup_PutWater/txtOK: Water (0 left)");
        Assert.Equal("seed", UnityEngine.Object.FindObjectOfType<Popup_PutWater>().sprite.name);   // just planted
        Game.Do("OnOK", P + "Popup_Alert/txtText: You have no water.");
        Player.Do("Popup_Alert.OnOK");
        Game.Do("table 0 2", P + "Popup_BuyItem/txtOK: 100 coins");
        // 100 coins buy five waters, so the row shows (x5).
        Game.Do("Popup_BuyItem.OnOK", Tiles + "0/Days: (x5)");
        Touch(180, 252);   // off the crop's foot, on its 32 px picture
        Game.Do("wait 5", P + "Popup_PutWater/txtOK: Water (5 left)");
        // One water is used, so 5 becomes 4.
        Game.Do("OnOK", Tiles + "0/Days: (x4)");
        // This wait's result is not checked; InRange below fails if the time left never drops to
        // 300 s within 60 frames, about two seconds.
        Player.RunUntil(() => Field.GetDynamicTile(3, 5, 8).completeAt - Utility.GetTime() <= 300, 60);
        Assert.InRange(Field.GetDynamicTile(3, 5, 8).completeAt - Utility.GetTime(), 290, 300);
    }

    // F4: the farm list has others' farms but not secret ones; mine made secret, I visit another's (only its owner
    // puts tiles there)
    [Fact]
    public void FarmListHasOthersFarmsButNotSecretOnes()
    {
        EnterMyFarm();
        long mine = MyGameManager.Get().room.troom.id;
        using var bot = new OtherPlayer(_server, 2);
        bool Listed() => bot.Edge(new GetFarmRooms()).Wait<GetFarmRooms.Result>().rooms.Any(r => r.id == mine);
        Assert.True(Listed());
        OpenFarmList();
        Game.Do("Popup_JoinFarms 0 0", P + "Popup_Alert/txtText: You are in this room already.");   // mine, the top row
        Game.Do("Popup_Alert.OnOK", G + $"txtName: {Me.@public.name}'s Farm (1/8)");
        // After OnOK the list's button reads Secret, and the farm must drop out of the server's
        // list.
        Game.Do("OnOK", P + "Popup_JoinFarms/txtBtOK: Secret");
        Assert.False(Listed());
        Assert.Contains(G + $"txtNumber: NO. {mine} Editor (Password: {MyGameManager.Get().room.troom.secret})", Player.Screen());
        // Rows are counted from the screen; the last index is the newest farm.
        int last = Player.Screen().Count(l => l.Contains("Cell_Normal/Name: ")) - 1;   // the newest farm: the bot's
        Game.Do($"Popup_JoinFarms 0 {last}", G + $"txtName: Guest{bot.ID}'s Farm (1/8)");
        Player.Do("table 0 2");
        // In someone else's farm a placement is refused.
        Game.Do("Terrain2DCursor.OnPlaceOK", P + "Popup_Alert/txtText: You can only change your own farm.");
    }

    // F5: my guestbook: write (not too short), edit, delete, and the introduction
    [Fact]
    public void GuestbookEntriesAreWrittenEditedAndDeleted()
    {
        const string B = P + "Popup_Guestbook/", Row = B + "table/Section0/prefabs[0](Clone)/Text: ";
        EnterMyFarm();
        Scene_Game.Get().panelCommunity.OnShowGuestbook();
        // An empty post is refused.
        Game.Do("OnPost", P + "Popup_Alert/txtText: The text is too short.");
        Player.Do("Popup_Alert.OnOK");
        Player.Do("input Hello farm");
        Game.Do("OnPost", Row + "Hello farm");
        // This opens the entry's menu; below, item 3 is Edit and item 2 is Delete.
        Game.Do("Popup_Guestbook 0 0 0 4", P + "Popup_Menu/prefabButton(Clone)/Text: Edit");
        Game.Do("Popup_Menu 3", B + "btSubmit/Text: Save");
        Player.Do("input Hello again");
        Game.Do("OnPost", Row + "Hello again");
        Game.Do("Popup_Guestbook 0 0 0 4", P + "Popup_Menu/prefabButton(Clone)/Text: Delete");
        Game.Do("Popup_Menu 2", P + "Popup_Alert/txtText: Delete this entry?");
        Player.Do("OnYes");
        Assert.True(Player.RunUntil(() => !Game.Shown(Row), 100), Game.Screen());
        Game.Do("cellIntroduction 4", P + "Popup_Input/txtTitle: Introduce your farm.");
        Player.Do("input Welcome to my farm");
        Game.Do("OnOK", B + "cellIntroduction/Text: Welcome to my farm");
    }

    // F6, P2: walking onto the collecting object on my farm (down, then across) collects it, and it goes; one waits
    // each time I enter my farm; the event's first step (10 collected) gives its reward once, and I am first
    [Fact]
    public void WalkingOntoTheCollectingObjectCountsForTheEvent()
    {
        // The clover's unit ID is long.MaxValue, both in its screen path and in GetUnitByID below.
        const string Clover = "UnitType_0/Unit_9223372036854775807/txtName: Four-leaf Clover", E = P + "Popup_CollectingEvent/";
        EnterMyFarm();
        for (int i = 1; i <= 10; i++)
        {
            Game.Do("wait 5", Clover);
            Vector3 d = Scene_Game.Get().GetUnitByID(long.MaxValue).transform.position - Scene_Game.Get().myPlayerUnit.transform.position;
            // d.y is negative while the clover is below me, so -d.y / 4 frames of 4 px bring me
            // level with it.
            Player.Do("DownArrow " + (int)(-d.y / 4));   // 4 px a frame
            Player.Do((d.x < 0 ? "LeftArrow " : "RightArrow ") + (int)(Math.Abs(d.x) / 4 + 1));
            Assert.True(Player.RunUntil(() => !Game.Shown(Clover), 100), Game.Screen());
            Game.Do("MyGameManager.ShowPopup Popup_CollectingEvent", E + "txtCount: Collected: " + i);
            Player.Do("Escape");
            if (i < 10) { Game.Do("OnLeave", "Scene_Lobby/txtMyCoin: "); EnterMyFarm(false); }
        }
        Game.Do("MyGameManager.ShowPopup Popup_CollectingEvent", E + "rewards[0]/Name: 5,000 coins");
        Assert.Contains(E + "txtRank: Rank: 1", Player.Screen());
        // 1,000 + 5,000 reward = 6,000, and it must stay 6,000 for 30 more frames, so it is paid
        // only once.
        Assert.True(Player.RunUntil(() => Me.@private.gameMoney == 6000, 30) && !Player.RunUntil(() => Me.@private.gameMoney != 6000, 30));
    }

    // F2: my land is mine from the start: in a room (no farm field) a tile is picked too (the Scarecrow, limited to one
    // on the field, and a crop), but its cursor puts it nowhere
    [Fact]
    public void ATileIsPickedOutsideAFarmButNotPut()
    {
        Game.Start();
        Game.Do("tableRooms 1 0", G + "txtName: Welcome");
        // table 1 0 picks the Scarecrow, table 0 2 the crop.
        foreach (string tile in new[] { "table 1 0", "table 0 2" })
        {
            Player.Do(tile);
            // Outside a farm the cursor shows, but its OK stays disabled.
            Assert.True(Field.tileCursor.isActiveAndEnabled && !Field.tileCursor.btOK.interactable, tile);
        }
    }

    // F7: touching the locked ring offers the next expansion at its MapSize price; bought, the field grows
    [Fact]
    public void LockedAreasAreBoughtAtTheMapSizePrice()
    {
        EnterMyFarm();
        Touch(5 * 64 + 32, 32);
        Game.Do("wait 5", P + "Popup_BuyItem/txtOK: 10,000 coins");
        // The 1,000 starting coins fall short of 10,000.
        Game.Do("OnOK", P + "Popup_Alert/txtText: Not enough coins.");
        Player.Do("Popup_Alert.OnOK");
        // The coins are set in the server's own state by reflection; its Lock is held because the
        // server's threads read the same player.
        object state = typeof(GameServer).GetField("_state", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_server);   // coins won elsewhere
        object me = ((IDictionary)state.GetType().GetField("Players").GetValue(state))[Me.id];
        lock (state.GetType().GetField("Lock").GetValue(state)) ((TPlayer)me.GetType().GetField("Player").GetValue(me)).@private.gameMoney = 10000;
        Player.Do("OnOK");
        // Buying the first ring raises the usable width from 10 to 12.
        Assert.True(Player.RunUntil(() => Field.tfieldData.maxWidth == 12 && !Game.Shown(P + "Popup_BuyItem"), 100), Game.Screen());
        // 10,000 - 10,000 = 0.
        Assert.Equal(0, Me.@private.gameMoney);
        Touch(6 * 64 + 32, 32);
        // The next ring costs 30,000.
        Game.Do("wait 5", P + "Popup_BuyItem/txtOK: 30,000 coins");
    }

    // The land (mine from the start) takes 3 crops at level 1 (one purchase gives 3); a pumpkin needs better land
    [Fact]
    public void TheLandLimitsTheCrops()
    {
        EnterMyFarm();
        Player.Do("table 0 2");
        // Three placements, five frames apart; one purchase gives 3, so the third uses the last.
        for (int i = 0; i < 3; i++) { Player.Do("Terrain2DCursor.OnPlaceOK"); Player.Step(5); }
        // After the third placement, the stock of that tile is 0.
        Assert.True(Player.RunUntil(() => Me.@private.items.Any(i => i.dataID == 32001 && i.count == 0), 100));
        // All three came from a single purchase of 100 coins.
        Assert.Equal(900, Me.@private.gameMoney);
        // A fourth pick is refused by the land's limit of 3.
        Game.Do("table 0 2", P + "Popup_Alert/txtText: Your land takes only 3 crops.");
        Player.Do("Popup_Alert.OnOK");
        // table 0 3 is a crop that needs better land.
        Game.Do("table 0 3", P + "Popup_Alert/txtText: This crop needs Good Lv.1 land.");
    }
}
