using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Sockets;
using network;
using ProtoBuf;
using UnityEngine;
using Xunit;

// G1 enter a room, G2 move (and others' moves, joins, leaves, updates), G6 leave to the lobby. The room's other
// player is a Bot: a plain client of the server stand-in's world and edge ports.
[Collection("Game")]
public class RoomTests
{
    readonly GameServer _server;
    public RoomTests(ServerFixture f) { _server = f.Server; }

    sealed class Bot : IDisposable
    {
        static readonly NetworkSerializer Model = new NetworkSerializer();
        readonly TcpClient _world, _edge;
        public readonly ConcurrentQueue<Packet> Got = new ConcurrentQueue<Packet>();   // the edge's pushes
        public readonly long ID;
        public TUnit Unit;

        public Bot(GameServer server, long roomID)
        {
            _world = new TcpClient("127.0.0.1", server.WorldPort);
            ID = Ask<LoginResult>(_world, Packet.Type.Login, new Login()).player.id;
            Assert.Equal(0, Ask<JoinRoomResult>(_world, Packet.Type.JoinRoom, new JoinRoom { id = roomID }).status);
            _edge = new TcpClient("127.0.0.1", server.EdgePort);
            Send(_edge, Packet.Type.LoginEdge, new LoginEdge { playerID = ID });
            new System.Threading.Thread(() => { try { for (;;) Got.Enqueue(Read(_edge)); } catch { } }) { IsBackground = true }.Start();
            Unit = Wait<WelcomeField>(Packet.Type.WelcomeField, x => true).me;
        }

        static void Send(TcpClient c, Packet.Type type, object msg)
        {
            var p = new Packet { type = type, id = 1 };
            Extensible.AppendValue(Model, p, 3, DataFormat.Default, msg);
            Model.SerializeWithLengthPrefix(c.GetStream(), p, typeof(Packet), PrefixStyle.Base128, 0);
        }
        static Packet Read(TcpClient c) => (Packet)Model.DeserializeWithLengthPrefix(c.GetStream(), null, typeof(Packet), PrefixStyle.Base128, 0);
        static T Get<T>(Packet p) => (T)(Extensible.TryGetValue(Model, typeof(T), p, 3, DataFormat.Default, true, out object v) ? v : Activator.CreateInstance(typeof(T)));

        public T Ask<T>(TcpClient c, Packet.Type type, object msg)
        {
            Send(c, type, msg);
            for (;;) { Packet p = Read(c); if (p.id == 1) return Get<T>(p); }
        }
        public T AskWorld<T>(Packet.Type type, object msg) => Ask<T>(_world, type, msg);
        public void Move(float x, float y) => Send(_edge, Packet.Type.UnitMove, new UnitMove { unit = new TUnit { posX = x, posY = y, dirX = 1 }, velX = 0 });
        public void Leave() => Send(_edge, Packet.Type.LeaveRoom, new LeaveRoom());

        /// <summary>The first push of a type that matches (the game's frames run meanwhile); earlier ones are dropped.</summary>
        public T Wait<T>(Packet.Type type, Func<T, bool> match)
        {
            T found = default;
            Assert.True(Player.RunUntil(() =>
            {
                while (Got.TryDequeue(out Packet p)) if (p.type == type && match(Get<T>(p))) { found = Get<T>(p); return true; }
                return false;
            }, 150), "no " + type);
            return found;
        }

        public void Dispose() { _world.Close(); _edge.Close(); }
    }

    static Vector3 UnitPosition(long unitID) => Scene_Game.Get().GetUnitByID(unitID).transform.position;

    // G1: a room row sends JoinRoom to the world; the game opens Scene_Game, logs in to the edge and shows the
    // field and its units, the one already there too.
    [Fact]
    public void ARoomRowEntersTheRoomAndShowsItsFieldAndUnits()
    {
        Game.Start();
        using var bot = new Bot(_server, 2);
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (2/8)");
        Assert.True(Game.Sees($"UnitType_0/Unit_{bot.Unit.id}/txtName: {bot.Unit.name}"), Game.Screen());
        TUnit me = bot.Wait<UnitJoined>(Packet.Type.UnitJoined, x => true).unit;
        Assert.True(Game.Sees($"Scene_Game/Unit_{me.id}/txtName: {me.name}"), Game.Screen());
        Assert.Equal("Plaza", Scene_Game.Get().terrain.resMap.name);
        Assert.Equal(2, bot.AskWorld<GetRoomsResult>(Packet.Type.GetRooms, new GetRooms()).rooms.First(r => r.id == 2).players);
    }

    // G2: arrow keys move my unit and the others see it; the others' joins, moves, updates and leaves are shown.
    [Fact]
    public void MovesJoinsUpdatesAndLeavesAreSeenByTheRoom()
    {
        Game.Start();
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (1/8)");
        using var bot = new Bot(_server, 2);
        Game.Do("wait 5", $"UnitType_0/Unit_{bot.Unit.id}/txtName: {bot.Unit.name}");

        long myUnit = Scene_Game.Get().myPlayerUnit.id;
        float x0 = UnitPosition(myUnit).x;
        Player.Do("RightArrow 20");
        UnitMove m = bot.Wait<UnitMove>(Packet.Type.UnitMove, x => x.unit.id == myUnit && x.velX == 0);
        Assert.True(m.unit.posX > x0 + 50 && m.unit.dirX == 1, $"{x0} -> {m.unit.posX}");

        bot.Move(300, 200);
        Assert.True(Player.RunUntil(() => UnitPosition(bot.Unit.id) == new Vector3(300, 200), 60));
        bot.Move(5000, 200);   // off the field: the server puts it back at its edge
        Assert.Equal(640, bot.Wait<UnitUpdated>(Packet.Type.UnitUpdated, x => x.fixPosition).unit.posX);
        Assert.True(Player.RunUntil(() => UnitPosition(bot.Unit.id).x == 640, 60));

        bot.Leave();
        Game.Do("wait 5", "Scene_Game/txtName: Welcome (1/8)");
        Assert.False(Game.Shown($"UnitType_0/Unit_{bot.Unit.id}/"), Game.Screen());
    }

    // G6: leaving returns to the lobby, whose room list no longer counts me.
    [Fact]
    public void LeavingReturnsToTheLobby()
    {
        Game.Start();
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (1/8)");
        Game.Do("OnLeave", "Scene_Lobby/txtMyCoin: ");
        Game.Do("wait 100", "Scene_Lobby/tableRooms/Section1/prefabs[1](Clone)/Players: 0/8");
    }

    // Quick join of a mode that no room has: the server says so and the game stays in the lobby.
    [Fact]
    public void QuickJoinWithoutARoomOfTheModeIsRefused()
    {
        Game.Start();
        Game.Do("OnQuickJoin 5", "Scene_Lobby/popup_parent/Popup_Alert/txtText: The room does not exist.");
        Assert.True(Game.Sees("Scene_Lobby/txtMyCoin: "));
    }
}
