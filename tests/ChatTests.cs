using System.Collections.Concurrent;
using System.Linq;
using network;
using UnityEngine;
using Xunit;

// G3 room chat, G4 skills, shots and attacks, G5 emoticons, G9 touching units and map objects. The room's other
// player is an OtherPlayer.
[Collection("Game")]
public class ChatTests
{
    readonly GameServer _server;
    public ChatTests(ServerFixture f) { _server = f.Server; }

    sealed class Received : EventListener   // what the game receives
    {
        public readonly ConcurrentBag<Packet> Packets = new ConcurrentBag<Packet>();
        public void HandleEvent(GameEvent e) { if (e.type == GameEventType.SOCKET_GOT_PACKET) Packets.Add((Packet)e.args[0]); }
    }

    static MovableUnit Me => Scene_Game.Get().myPlayerUnit;
    static MovableUnit Unit(long id) => Scene_Game.Get().GetUnitByID(id);

    static OtherPlayer EnterWithBot(GameServer server, float botX)
    {
        Game.Start();
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (1/8)");
        var bot = new OtherPlayer(server, 2);
        Assert.Contains(bot.Got.TakeWhile(p => p.type != Packet.Type.WelcomeField), p => p.type == Packet.Type.ClearChat);   // a field's chat starts empty
        bot.Edge(new UnitMove { unit = new TUnit { posX = botX, posY = Me.position.y, dirX = -1 } });
        Assert.True(Player.RunUntil(() => Unit(bot.Unit.id)?.position.x == botX, 90), Game.Screen());
        return bot;
    }

    // G3: a typed line goes to the edge server (bad words masked), comes back to the room, and shows in the chat
    // table and as a bubble over the speaker; another player's line too. A bubble goes after 5 s.
    [Fact]
    public void ChatLinesAreRelayedToTheRoomAndShownAsBubbles()
    {
        using OtherPlayer bot = EnterWithBot(_server, 500);
        Game.Do("OnStartChat", "Scene_Game/txtName: ");
        Game.Do("inputChat hello shit", "Scene_Game/inputChat: hello shit");
        string me = MyGameManager.Get().myPlayer.tplayer.@public.name;
        Game.Do("OnSubmitChat", $"Scene_Game/tableChat/Section0/prefabs[1](Clone)/Chat: <color=#FFFFFF>hello ****</color>");
        Assert.True(Game.Shown($"Scene_Game/tableChat/Section0/prefabs[1](Clone)/Name: <color=#FFFFFF>{me}: </color>"), Game.Screen());
        Assert.True(Game.Shown($"Scene_Game/Unit_{Me.id}/_starter/panelSay/txtSay: hello ****"), Game.Screen());
        Assert.Equal(Me.id, bot.Wait<Say>(x => x.text == "hello ****").unitID);

        bot.Edge(new Say { text = "hi there" });
        Game.Do("wait 5", $"UnitType_0/Unit_{bot.Unit.id}/_starter/panelSay/txtSay: hi there");
        Game.Do("wait 160", "Scene_Game/tableChat/Section0/prefabs[1](Clone)/Chat: <color=#FFFFFF>hi there</color>");
        Assert.False(Game.Shown($"Scene_Game/Unit_{Me.id}/_starter/panelSay/"), Game.Screen());
    }

    // G4: my Punch (the first skill button) flies in front of me and hits the unit there: the server takes the
    // skill's Damage off its hp and tells the room; the skill then cools down for its cast time.
    [Fact]
    public void APunchHitsTheUnitInFrontAndCoolsDown()
    {
        using OtherPlayer bot = EnterWithBot(_server, 340);
        Game.Do("RightArrow 1", "Scene_Game/panelSkills/prefabCell(Clone)/Text: Punch");
        Game.Do("panelSkills 0", "Scene_Game/txtName: ");
        UnitAttacked hit = bot.Wait<UnitAttacked>();
        Assert.Equal((bot.Unit.id, 1L, 25), (hit.targetID, hit.skillID, hit.damage));
        Assert.True(Player.RunUntil(() => Unit(bot.Unit.id).tunit.hp == 75, 30));
        Assert.True(Unit(bot.Unit.id)._starter.panelHP.activeSelf);

        Game.Do("Alpha1", "Scene_Game/txtName: ");   // again at once: still cooling down, nothing flies
        Game.Do("wait 20", "Scene_Game/txtName: ");
        Assert.Equal(75, Unit(bot.Unit.id).tunit.hp);
        Assert.Equal(0, bot.Edge(new UseSkill { skillID = 1 }).Wait<UseSkillResult>().status);
        Assert.Equal(1, bot.Edge(new UseSkill { skillID = 1 }).Wait<UseSkillResult>().status);
    }

    // Hits at 0 hp leave a unit dead: it is told to the room, and a dead unit neither moves nor casts.
    [Fact]
    public void AUnitWithoutHpIsDeadAndCannotMoveOrCast()
    {
        using OtherPlayer bot = EnterWithBot(_server, 500);
        for (int i = 0; i < 4; i++) bot.Edge(new UnitAttacked { skillID = 1, targetID = Me.id });
        Assert.True(bot.Wait<UnitUpdated>(x => x.unit.id == Me.id).unit.dead);
        Assert.True(Player.RunUntil(() => Me.tunit.dead && Me.tunit.hp == 0, 30));
        float x0 = Me.position.x;
        Game.Do("RightArrow 10", "Scene_Game/txtName: ");
        Assert.Equal(x0, Me.position.x);
        Assert.False(Me.UseSkill(1));
    }

    // G4, G7, L1: the other's round passes me in the ranking while I am in the lobby. In its next round the other kills
    // me (no survivor; a function cannot pick me dead); in the one after I am back (full hp), move and punch the other
    // dead: no survivor, my kill. Each round gives EXP (GameData Room/EXP 60: level 2 at 50, then 70 of 100), my place
    // in the web ranking as my rank, and bingo points (Room/BingoPoints 50)
    [Fact]
    public void AKillAndTheRoundsEXPAndPointsCount()
    {
        const string Result = "Scene_Game/popup_parent/Popup_GameResult/txtTitle: Time is up! ";
        Game.Start();
        int rank = MyGameManager.Get().myPlayer.tplayer.details.weeklyRank;
        using var bot = new OtherPlayer(_server, 2);
        bot.Edge(new StartGame()).Wait<RoomStateChanged>(x => x.room.state == 0, 20000);
        Game.Do("wait 5", $"Scene_Lobby/txtStats: Kills 0 / Rescues 0 / Survivals 0\\nWeekly rank {rank + 1} / Monthly rank {rank + 1}");
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome (2/8)");
        bot.Edge(new UnitMove { unit = new TUnit { posX = 340, posY = Me.position.y, dirX = -1 } });
        bot.Edge(new StartGame());
        Game.Do("wait 5", "Scene_Game/panelCenterLabel/txtCenterLabel: Round ");
        for (int i = 0; i < 4; i++) bot.Edge(new UnitAttacked { skillID = 1, targetID = Me.id });
        Assert.True(Player.RunUntil(() => Me.tunit.dead, 30));
        long myID = MyGameManager.Get().myPlayer.id;
        Assert.Equal(1, bot.Edge(new UseSkill { skillID = 4, targetID = myID }).Wait<UseSkillResult>().status);
        bot.Wait<RoomStateChanged>(x => x.room.state == 0, 20000);
        Game.Do("wait 5", Result + $"Guest{bot.ID} survived.");
        Game.Do("OnOK", "Scene_Game/txtName: ");
        bot.Edge(new StartGame());
        Assert.True(Player.RunUntil(() => !Me.tunit.dead && Me._starter.imgHP.fillAmount == 1, 60));
        float x0 = Me.position.x;
        Game.Do("RightArrow 3", "Scene_Game/panelSkills/prefabCell(Clone)/Text: Punch");
        Assert.True(Me.position.x > x0, $"{x0} {Me.position.x}");
        for (int i = 0; i < 4; i++) { Player.RunUntil(() => false, 35); Player.Do("panelSkills 0"); bot.Wait<UnitAttacked>(); }
        bot.Wait<RoomStateChanged>(x => x.room.state == 0, 20000);
        string me = MyGameManager.Get().myPlayer.tplayer.@public.name;
        Game.Do("wait 5", Result + $"{me} survived.");
        Game.Do("OnOK", "Scene_Game/txtName: ");
        Game.Do("OnLeave", "Scene_Lobby/txtEXP: EXP 70.0%");
        Assert.Contains("Scene_Lobby/txtName: Lv.2 " + me, Player.Screen());
        rank = MyGameManager.Get().myPlayer.tplayer.details.weeklyRank;   // the ranking below shows it is my place
        Assert.Contains($"Scene_Lobby/txtStats: Kills 1 / Rescues 0 / Survivals 1\\nWeekly rank {rank} / Monthly rank {rank}", Player.Screen());
        Game.Do("OnBingo", "Scene_Lobby/popup_parent/Popup_Bingo/txtBingoPoints: 200");
        Game.Do("Escape", "Scene_Lobby/txtStats: ");
        Game.Do("OnRanking", $"Scene_Ranking/txtMine: {rank}  {me}  120");
    }

    // G5: the emoticons panel lists the Emotions table; one sends its text, the room sees it, and my unit shows
    // the emotion (not a chat line).
    [Fact]
    public void AnEmoticonIsShownOnMyUnitAndSentToTheRoom()
    {
        using OtherPlayer bot = EnterWithBot(_server, 500);
        Player.Do("Panel_Emoticons.Toggle");
        Player.Step();
        Game.Do("Panel_Emoticons 1", "Scene_Game/txtName: ");
        Assert.Equal(Me.id, bot.Wait<Say>(x => x.text == "(smile)").unitID);
        Assert.True(Player.RunUntil(() => Me._starter.animatedBalloon.name == "smile" && Me._starter.animatedBalloon.gameObject.activeSelf, 30));
        Assert.False(Game.Shown("Scene_Game/tableChat/Section0/"), Game.Screen());
    }

    // G9: walking onto the plaza's fountain touches it; walking into a unit touches it and the server answers with
    // that unit.
    [Fact]
    public void WalkingOntoAMapObjectAndIntoAUnitTouchesThem()
    {
        using OtherPlayer bot = EnterWithBot(_server, 500);
        var got = new Received();
        MyGameManager.Get().AddListener(got);
        Game.Do("LeftArrow 20", "Scene_Game/txtName: ");
        Assert.Equal("@fountain", ((MyPlayerUnit)Me).onMapObjectTrigger?.objectName);
        Game.Do("RightArrow 90", "Scene_Game/txtName: ");
        Assert.Null(((MyPlayerUnit)Me).onMapObjectTrigger);
        Assert.True(Player.RunUntil(() => got.Packets.Any(p => p.type == Packet.Type.UnitUpdated && p.Get<UnitUpdated>().unit.id == bot.Unit.id), 30));
    }

    // The functions panel: at a map object the server lists the FRONT_ROOM skill (Knock) and the SELECT_PLAYER one
    // (Wave, at the other player chosen in its popup; not at myself, nor at one who has left since: then Wave is there
    // to use again), away from it none; a function used there (at a player too) is answered with that list, away from
    // a map object Knock fails.
    [Fact]
    public void TheFunctionsPanelListsKnockAtAMapObject()
    {
        using OtherPlayer bot = EnterWithBot(_server, 500);
        const string Cell = "Scene_Game/panelFunctions/prefabCell(Clone)/Name: ";
        var log = new ConcurrentQueue<string>();
        GameServer.Logger += log.Enqueue;
        Game.Do("LeftArrow 20", Cell + "Wave");
        var gone = new OtherPlayer(_server, 2);
        Assert.True(Player.RunUntil(() => MyGameManager.Get().room.troom.players.Count == 3, 60));
        Game.Do("Panel_Functions 1", "Scene_Game/popup_parent/Popup_SelectPlayer/txtDesc: ");
        gone.Dispose();
        Assert.True(Player.RunUntil(() => MyGameManager.Get().room.troom.players.Count == 2, 60));
        Player.Do("Popup_SelectPlayer.table 1");
        Player.Do("wait 10");
        Player.Do("Panel_Functions 0");
        Game.Do("wait 10", Cell + "Knock");
        Assert.False(Game.Shown(Cell + "Punch"), Game.Screen());
        Game.Do("Panel_Functions 1", "Scene_Game/popup_parent/Popup_SelectPlayer/txtDesc: Choose the player to wave at.");
        Game.Do("Popup_SelectPlayer.table 0", Cell + "Wave");
        Assert.True(Player.RunUntil(() => log.Any(l => l.EndsWith(" uses skill 4 on #" + bot.ID)), 30));
        GameServer.Logger -= log.Enqueue;
        Assert.Equal(1, bot.Edge(new UseSkill { skillID = 4, targetID = bot.ID }).Wait<UseSkillResult>().status);
        Game.Do("RightArrow 90", "Scene_Game/txtName: ");
        Assert.False(Game.Shown(Cell), Game.Screen());
        var knock = new UseSkill { skillID = 3, targetID = MyGameManager.Get().myPlayer.id };
        Assert.Equal(1, bot.Edge(knock).Wait<UseSkillResult>().status);
        bot.Edge(new MapObjectTouched { name = "@fountain" });
        Assert.Equal(new long[] { 3, 4 }, bot.Wait<UseSkillResult>().visibleSkills);
        UseSkillResult r = bot.Edge(knock).Wait<UseSkillResult>();
        Assert.Equal((0, "3 4"), (r.status, string.Join(" ", r.visibleSkills)));
    }
}
