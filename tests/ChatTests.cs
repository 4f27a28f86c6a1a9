using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Sockets;
using network;
using ProtoBuf;
using UnityEngine;
using Xunit;

// G3 room chat, G4 skills, shots and attacks, G5 emoticons, G9 touching units and map objects. The room's other
// player is a Bot: a plain client of the server stand-in's world and edge ports.
[Collection("Game")]
public class ChatTests
{
    readonly GameServer _server;
    public ChatTests(ServerFixture f) { _server = f.Server; }

    sealed class Bot : IDisposable
    {
        static readonly NetworkSerializer Model = new NetworkSerializer();
        readonly TcpClient _world = new TcpClient(), _edge = new TcpClient();
        readonly ConcurrentQueue<Packet> _got = new ConcurrentQueue<Packet>();
        readonly ConcurrentDictionary<long, Packet> _replies = new ConcurrentDictionary<long, Packet>();
        long _id;
        public readonly TUnit Unit;

        public Bot(GameServer server)
        {
            _world.Connect("127.0.0.1", server.WorldPort);
            _edge.Connect("127.0.0.1", server.EdgePort);
            long me = Ask<LoginResult>(_world, Packet.Type.Login, new Login()).player.id;
            Ask<JoinRoomResult>(_world, Packet.Type.JoinRoom, new JoinRoom { id = 2 });
            new System.Threading.Thread(() => { try { for (;;) { Packet p = Read(_edge); if (p.id > 0) _replies[p.id] = p; else _got.Enqueue(p); } } catch { } }) { IsBackground = true }.Start();
            Send(_edge, Packet.Type.LoginEdge, new LoginEdge { playerID = me });
            Wait<ClearChat>(Packet.Type.ClearChat);   // a field's chat starts empty
            Unit = Wait<WelcomeField>(Packet.Type.WelcomeField).me;
        }

        long Send(TcpClient c, Packet.Type type, object msg)
        {
            var p = new Packet { type = type, id = ++_id };
            Extensible.AppendValue(Model, p, 3, DataFormat.Default, msg);
            Model.SerializeWithLengthPrefix(c.GetStream(), p, typeof(Packet), PrefixStyle.Base128, 0);
            return p.id;
        }
        static Packet Read(TcpClient c) => (Packet)Model.DeserializeWithLengthPrefix(c.GetStream(), null, typeof(Packet), PrefixStyle.Base128, 0);
        static T Get<T>(Packet p) => (T)(Extensible.TryGetValue(Model, typeof(T), p, 3, DataFormat.Default, true, out object v) ? v : Activator.CreateInstance(typeof(T)));
        T Ask<T>(TcpClient c, Packet.Type type, object msg)
        {
            long id = Send(c, type, msg);
            for (;;) { Packet p = Read(c); if (p.id == id) return Get<T>(p); }
        }

        public void Edge(Packet.Type type, object msg) => Send(_edge, type, msg);
        public T AskEdge<T>(Packet.Type type, object msg)
        {
            long id = Send(_edge, type, msg);
            Packet p = null;
            Assert.True(Player.RunUntil(() => _replies.TryRemove(id, out p), 150));
            return Get<T>(p);
        }

        public T Wait<T>(Packet.Type type, Func<T, bool> match = null)   // the first push that matches
        {
            T found = default;
            Assert.True(Player.RunUntil(() =>
            {
                while (_got.TryDequeue(out Packet p)) if (p.type == type && (match == null || match(Get<T>(p)))) { found = Get<T>(p); return true; }
                return false;
            }, 150), "no " + type);
            return found;
        }

        public void Dispose() { _world.Close(); _edge.Close(); }
    }

    sealed class Received : EventListener   // what the game receives
    {
        public readonly ConcurrentBag<Packet> Packets = new ConcurrentBag<Packet>();
        public void HandleEvent(GameEvent e) { if (e.type == GameEventType.SOCKET_GOT_PACKET) Packets.Add((Packet)e.args[0]); }
    }

    static MovableUnit Me => Scene_Game.Get().myPlayerUnit;
    static MovableUnit Unit(long id) => Scene_Game.Get().GetUnitByID(id);

    static Bot EnterWithBot(GameServer server, float botX)
    {
        Game.Start();
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (1/8)");
        var bot = new Bot(server);
        bot.Edge(Packet.Type.UnitMove, new UnitMove { unit = new TUnit { posX = botX, posY = Me.position.y, dirX = -1 } });
        Assert.True(Player.RunUntil(() => Unit(bot.Unit.id)?.position.x == botX, 90), Game.Screen());
        return bot;
    }

    // G3: a typed line goes to the edge server (bad words masked), comes back to the room, and shows in the chat
    // table and as a bubble over the speaker; another player's line too. A bubble goes after 5 s.
    [Fact]
    public void ChatLinesAreRelayedToTheRoomAndShownAsBubbles()
    {
        using Bot bot = EnterWithBot(_server, 500);
        Game.Do("OnStartChat", "Scene_Game/txtName: ");
        Game.Do("inputChat hello shit", "Scene_Game/inputChat: hello shit");
        string me = MyGameManager.Get().myPlayer.tplayer.@public.name;
        Game.Do("OnSubmitChat", $"Scene_Game/tableChat/Section0/prefabs[1](Clone)/Chat: <color=#FFFFFF>hello ****</color>");
        Assert.True(Game.Shown($"Scene_Game/tableChat/Section0/prefabs[1](Clone)/Name: <color=#FFFFFF>{me}: </color>"), Game.Screen());
        Assert.True(Game.Shown($"Scene_Game/Unit_{Me.id}/_starter/panelSay/txtSay: hello ****"), Game.Screen());
        Assert.Equal(Me.id, bot.Wait<Say>(Packet.Type.Say, x => x.text == "hello ****").unitID);

        bot.Edge(Packet.Type.Say, new Say { text = "hi there" });
        Game.Do("wait 5", $"UnitType_0/Unit_{bot.Unit.id}/_starter/panelSay/txtSay: hi there");
        Game.Do("wait 160", "Scene_Game/tableChat/Section0/prefabs[1](Clone)/Chat: <color=#FFFFFF>hi there</color>");
        Assert.False(Game.Shown($"Scene_Game/Unit_{Me.id}/_starter/panelSay/"), Game.Screen());
    }

    // G4: my Punch (the first skill button) flies in front of me and hits the unit there: the server takes the
    // skill's Damage off its hp and tells the room; the skill then cools down for its cast time.
    [Fact]
    public void APunchHitsTheUnitInFrontAndCoolsDown()
    {
        using Bot bot = EnterWithBot(_server, 340);
        Game.Do("RightArrow 1", "Scene_Game/panelSkills/prefabCell(Clone)/Text: Punch");
        Game.Do("panelSkills 0", "Scene_Game/txtName: ");
        UnitAttacked hit = bot.Wait<UnitAttacked>(Packet.Type.UnitAttacked);
        Assert.Equal((bot.Unit.id, 1L, 25), (hit.targetID, hit.skillID, hit.damage));
        Assert.True(Player.RunUntil(() => Unit(bot.Unit.id).tunit.hp == 75, 30));
        Assert.True(Unit(bot.Unit.id)._starter.panelHP.activeSelf);

        Game.Do("Alpha1", "Scene_Game/txtName: ");   // again at once: still cooling down, nothing flies
        Game.Do("wait 20", "Scene_Game/txtName: ");
        Assert.Equal(75, Unit(bot.Unit.id).tunit.hp);
        Assert.Equal(0, bot.AskEdge<UseSkillResult>(Packet.Type.UseSkill, new UseSkill { skillID = 1 }).status);
        Assert.Equal(1, bot.AskEdge<UseSkillResult>(Packet.Type.UseSkill, new UseSkill { skillID = 1 }).status);
    }

    // Hits at 0 hp leave a unit dead: it is told to the room, and a dead unit neither moves nor casts.
    [Fact]
    public void AUnitWithoutHpIsDeadAndCannotMoveOrCast()
    {
        using Bot bot = EnterWithBot(_server, 500);
        for (int i = 0; i < 4; i++) bot.Edge(Packet.Type.UnitAttacked, new UnitAttacked { skillID = 1, targetID = Me.id });
        Assert.True(bot.Wait<UnitUpdated>(Packet.Type.UnitUpdated, x => x.unit.id == Me.id).unit.dead);
        Assert.True(Player.RunUntil(() => Me.tunit.dead && Me.tunit.hp == 0, 30));
        float x0 = Me.position.x;
        Game.Do("RightArrow 10", "Scene_Game/txtName: ");
        Assert.Equal(x0, Me.position.x);
        Assert.False(Me.UseSkill(1));
    }

    // G5: the emoticons panel lists the Emotions table; one sends its text, the room sees it, and my unit shows
    // the emotion (not a chat line).
    [Fact]
    public void AnEmoticonIsShownOnMyUnitAndSentToTheRoom()
    {
        using Bot bot = EnterWithBot(_server, 500);
        Player.Do("Panel_Emoticons.Toggle");
        Player.Step();
        Game.Do("Panel_Emoticons 1", "Scene_Game/txtName: ");
        Assert.Equal(Me.id, bot.Wait<Say>(Packet.Type.Say, x => x.text == "(smile)").unitID);
        Assert.True(Player.RunUntil(() => Me._starter.animatedBalloon.name == "smile" && Me._starter.animatedBalloon.gameObject.activeSelf, 30));
        Assert.False(Game.Shown("Scene_Game/tableChat/Section0/"), Game.Screen());
    }

    // G9: walking onto the plaza's fountain touches it; walking into a unit touches it and the server answers with
    // that unit.
    [Fact]
    public void WalkingOntoAMapObjectAndIntoAUnitTouchesThem()
    {
        using Bot bot = EnterWithBot(_server, 500);
        var got = new Received();
        MyGameManager.Get().AddListener(got);
        Game.Do("LeftArrow 20", "Scene_Game/txtName: ");
        Assert.Equal("@fountain", ((MyPlayerUnit)Me).onMapObjectTrigger?.objectName);
        Game.Do("RightArrow 90", "Scene_Game/txtName: ");
        Assert.Null(((MyPlayerUnit)Me).onMapObjectTrigger);
        Assert.True(Player.RunUntil(() => got.Packets.Any(p => p.type == Packet.Type.UnitUpdated && p.Get<UnitUpdated>().unit.id == bot.Unit.id), 30));
    }

    // FRONT_ROOM skills are for a unit at a map object: the server knows where it stands from the touches.
    [Fact]
    public void AFrontRoomSkillNeedsAMapObject()
    {
        using Bot bot = EnterWithBot(_server, 500);
        Assert.Equal(1, bot.AskEdge<UseSkillResult>(Packet.Type.UseSkill, new UseSkill { skillID = 3 }).status);
        bot.Edge(Packet.Type.MapObjectTouched, new MapObjectTouched { name = "@fountain" });
        Assert.Equal(0, bot.AskEdge<UseSkillResult>(Packet.Type.UseSkill, new UseSkill { skillID = 3 }).status);
        bot.Edge(Packet.Type.MapObjectDetouched, new MapObjectDetouched { name = "@fountain" });
        Assert.Equal(1, bot.AskEdge<UseSkillResult>(Packet.Type.UseSkill, new UseSkill { skillID = 3 }).status);
    }
}
