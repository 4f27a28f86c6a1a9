using System.Linq;
using network;
using UnityEngine;
using Xunit;

// G1 enter a room, G2 move (and others' moves, joins, leaves, updates), G6 leave to the lobby. The room's other
// player is an OtherPlayer.
[Collection("Game")]
public class RoomTests
{
    readonly GameServer _server;
    public RoomTests(ServerFixture f) { _server = f.Server; }

    static Vector3 UnitPosition(long unitID) => Scene_Game.Get().GetUnitByID(unitID).transform.position;
    /// <summary>
    /// velX 0 makes the move a stop at (x, y), facing right.
    /// </summary>
    static void Move(OtherPlayer bot, float x, float y) => bot.Edge(new UnitMove { unit = new TUnit { posX = x, posY = y, dirX = 1 }, velX = 0 });

    // G1: a room row sends JoinRoom to the world; the game opens Scene_Game, logs in to the edge and shows the
    // field and its units, the one already there too.
    [Fact]
    public void ARoomRowEntersTheRoomAndShowsItsFieldAndUnits()
    {
        Game.Start();
        using var bot = new OtherPlayer(_server, 2);
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (2/8)");
        Assert.True(Game.Sees($"UnitType_0/Unit_{bot.Unit.id}/txtName: {bot.Unit.name}"), Game.Screen());
        // The first UnitJoined the other player sees is for my unit.
        TUnit me = bot.Wait<UnitJoined>().unit;
        Assert.True(Game.Sees($"Scene_Game/Unit_{me.id}/txtName: {me.name}"), Game.Screen());
        Assert.Equal("Plaza", Scene_Game.Get().terrain.resMap.name);
        Assert.Equal(2, bot.World(new GetRooms()).Wait<GetRoomsResult>().rooms.First(r => r.id == 2).players);
    }

    // G2: arrow keys move my unit and the others see it; the others' joins, moves, updates and leaves are shown.
    [Fact]
    public void MovesJoinsUpdatesAndLeavesAreSeenByTheRoom()
    {
        Game.Start();
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (1/8)");
        using var bot = new OtherPlayer(_server, 2);
        Game.Do("wait 5", $"UnitType_0/Unit_{bot.Unit.id}/txtName: {bot.Unit.name}");

        long myUnit = Scene_Game.Get().myPlayerUnit.id;
        float x0 = UnitPosition(myUnit).x;
        Player.Do("RightArrow 20");
        // Waits for the stop (velX 0) after the 20 steps of walking, not the first move message.
        UnitMove m = bot.Wait<UnitMove>(x => x.unit.id == myUnit && x.velX == 0);
        Assert.True(m.unit.posX > x0 + 50 && m.unit.dirX == 1, $"{x0} -> {m.unit.posX}");
        // This drag starts off the d-pad, so it must send no move; only the next drag, which
        // starts on the d-pad, turns my unit left.
        Player.Do("drag 640 360 700 360");   // off the d-pad (the bottom-left corner): no walk
        Player.Do("drag 120 120 40 120");
        Assert.Equal(-1, bot.Wait<UnitMove>(x => x.unit.id == myUnit).unit.dirX);

        Move(bot, 300, 200);
        Assert.True(Player.RunUntil(() => UnitPosition(bot.Unit.id) == new Vector3(300, 200), 60));
        Move(bot, 5000, 200);   // off the field: the server puts it back at its edge
        // The field is 640 wide: x 5000 is clamped to 640, sent with fixPosition set.
        Assert.Equal(640, bot.Wait<UnitUpdated>(x => x.fixPosition).unit.posX);
        Assert.True(Player.RunUntil(() => UnitPosition(bot.Unit.id).x == 640, 60));

        bot.Edge(new LeaveRoom());
        // The count falls back to 1/8 once the other player leaves.
        Game.Do("wait 5", "Scene_Game/txtName: Welcome (1/8)");
        Assert.False(Game.Shown($"UnitType_0/Unit_{bot.Unit.id}/"), Game.Screen());
    }

    // G2: states outlive a room update: my Hide (state 16) and another's stay when a third player joins.
    [Fact]
    public void HidingOutlivesAnotherPlayersJoin()
    {
        Game.Start();
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (1/8)");
        using var bot = new OtherPlayer(_server, 2);
        // Alpha2 gives my unit state 16, which is checked below.
        Game.Do("Alpha2", "Scene_Game/txtName: Welcome (2/8)");
        bot.Edge(new UnitMove { unit = new TUnit { posX = 400, posY = 200, state = 16 } });
        // A unit with state 16 shows no name.
        Assert.True(Player.RunUntil(() => !Game.Shown($"UnitType_0/Unit_{bot.Unit.id}/txtName"), 60), Game.Screen());
        using var third = new OtherPlayer(_server, 2);
        Game.Do("wait 5", "Scene_Game/txtName: Welcome (3/8)");
        // The room update for the third player must not show the hidden unit again.
        Assert.False(Game.Shown($"UnitType_0/Unit_{bot.Unit.id}/txtName"), Game.Screen());
        MovableUnit me = Scene_Game.Get().myPlayerUnit;
        Assert.True(me.HasState(16));
        Player.Do("RightArrow 5");
        // My moves still carry state 16 to a player who joined later.
        Assert.Equal(16, third.Wait<UnitMove>(x => x.unit.id == me.id && x.velX == 0).unit.state);
    }

    // G6: leaving returns to the lobby, whose room list no longer counts me; the room goes, a megaphone shown there too.
    [Fact]
    public void LeavingReturnsToTheLobby()
    {
        Game.Start();
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (1/8)");
        using var other = new OtherPlayer(_server);
        other.World(new BuyMegaphone { text = "hi" });
        // A megaphone bought from the lobby reaches a player in a room.
        Game.Do("wait 5", $"Scene_Game/panelMegaphone/prefabCell(Clone): Guest{other.ID}: hi");
        Game.Do("OnLeave", "Scene_Lobby/txtMyCoin: ");
        Game.Do("wait 100", "Scene_Lobby/tableRooms/Section1/prefabs[1](Clone)/Players: 0/8");
        Assert.False(Game.Shown("Scene_Game"), Game.Screen());
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (1/8)");
        // Entering again must leave only one Scene_Game, so the first one is gone.
        Assert.Single(Object.FindObjectsOfType<Scene_Game>());
    }

    // Quick join of a mode that no room has: the server says so and the game stays in the lobby.
    [Fact]
    public void QuickJoinWithoutARoomOfTheModeIsRefused()
    {
        Game.Start();
        // No room has mode 5, so the server's alert appears.
        Game.Do("OnQuickJoin 5", "Scene_Lobby/popup_parent/Popup_Alert/txtText: The room does not exist.");
        Assert.True(Game.Sees("Scene_Lobby/txtMyCoin: "));
    }
}
