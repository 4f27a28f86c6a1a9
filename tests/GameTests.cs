using network;
using UnityEngine;
using Xunit;

// The room's game (G6 start, make public, ban, settings, invite; G7 result and like; G8 panels, centre label,
// megaphone; G10 community panel; G11 in-game guide). A round lasts 10 s (GameData Room/RoundSeconds).
[Collection("Game")]
public class GameTests
{
    const string G = "Scene_Game/", P = "Scene_Game/popup_parent/";
    readonly GameServer _server;
    public GameTests(ServerFixture f) => _server = f.Server;

    /// <summary>
    /// The default row "1 0" is the Welcome room.
    /// </summary>
    static void Enter(string row = "1 0", string name = "Welcome (1/8)")
    {
        Game.Start();
        Game.Do("tableRooms " + row, G + "txtName: " + name);
    }

    [Fact] // G6: the master starts a round; the room's state and timer change for everyone
    public void TheMasterStartsARound()
    {
        Enter();
        using var other = new OtherPlayer(_server, 2);
        // A 10 s round shows 0:09 left once it has started.
        Game.Do("OnStartGame", G + "txtTimer: 0:09 left");
        // The state is 1 while a round runs and 0 again when it ends, as the round's end below
        // shows.
        Assert.Equal(1, other.Wait<RoomStateChanged>().room.state);
        Assert.False(Game.Shown(G + "panelCommunity/"));   // the community panel is for the waiting room
    }

    [Fact] // only the room's master starts a round; when the master leaves, the next player is the master
    public void OnlyTheMasterStartsARound()
    {
        Enter();
        using var other = new OtherPlayer(_server, 2);
        // The other player is not the master, so its StartGame is ignored; 30 frames give the
        // server time to refuse it.
        other.Edge(new StartGame());
        Game.Do("wait 30", G + "txtName: Welcome (2/8)");
        Assert.False(MyGameManager.Get().room.isPlaying);
        Game.Do("OnLeave", "Scene_Lobby/txtMyCoin: ");
        other.Edge(new StartGame());
        other.Wait<RoomStateChanged>(x => x.room.state == 1 && x.room.masterPlayerID == other.ID);
    }

    [Fact] // G7: the round's end shows each player's result; a like raises the player's fame; a survival counts
    public void TheRoundEndsWithTheResultAndLikes()
    {
        Enter();
        using var other = new OtherPlayer(_server, 2);
        Game.Do("OnStartGame", G + "panelCenterLabel/txtCenterLabel: Round ");
        // 20000 frames is a generous allowance for the 10 s round to end.
        other.Wait<RoomStateChanged>(x => x.room.state == 0, 20000);
        string me = MyGameManager.Get().myPlayer.tplayer.@public.name;
        Game.Do("wait 5", P + $"Popup_GameResult/txtTitle: Time is up! {me}, Guest{other.ID} survived.");
        Assert.Contains(P + "Popup_GameResult/table/prefabCell(Clone)/Number: 2", Player.Screen());
        Player.Do("Popup_GameResult.table 1");   // the other's like button
        // Ten frames let the like be sent before the fame is asked for.
        Player.Step(10);
        other.World(new GetPlayerInfo { playerID = other.ID });
        // One like gives one point of fame.
        Assert.Equal(1, other.Wait<GetPlayerInfoResult>().player.details.weekFame);
        Game.Do("OnOK", G + "txtName: ");
        // Surviving the round adds one to Survivals.
        Game.Do("OnLeave", "Scene_Lobby/txtStats: Kills 0 / Rescues 0 / Survivals 1");
    }

    [Fact] // G6: a room with a password is made public
    public void TheRoomIsMadePublic()
    {
        Enter("1 1", "Friends (1/8)");
        // Room 4, on row "1 1", has password 1234.
        Assert.True(Game.Shown(G + "txtNumber: NO. 4 Mafia (Password: 1234)"));
        Player.Do("onMakePublic");
        // The number with no " (" after it means the password is no longer shown.
        Assert.True(Player.RunUntil(() => Game.Shown(G + "txtNumber: NO. 4 Mafia") && !Game.Shown(G + "txtNumber: NO. 4 Mafia ("), 60), Game.Screen());
    }

    [Fact] // G6: the master bans a player, who is sent to the lobby and cannot come back for the ban's time
    public void TheMasterBansAPlayer()
    {
        Enter();
        using var other = new OtherPlayer(_server, 2);
        // Wait until the other player is in the room, so that it can be chosen.
        Assert.True(Game.Sees(G + "txtName: Welcome (2/8)"), Game.Screen());
        Game.Do("OnBanPlayer", P + "Popup_SelectPlayer/txtDesc: Choose the player to ban from the room.");
        Game.Do("Popup_SelectPlayer.table 0", P + $"Popup_Alert/txtText: Ban Guest{other.ID} from the room?");
        // Back to one player.
        Game.Do("OnYes", G + "txtName: Welcome (1/8)");
        other.Wait<LeaveRoomResult>();
        other.World(new JoinRoom { id = 2 });
        // The ban lasts 10 minutes, so the other's rejoin is refused.
        Assert.Equal("You are banned from this room for 10 more minutes.", other.Wait<JoinRoomResult>().message);
    }

    [Fact] // G6: the settings open in the room
    public void SettingsOpenInTheRoom()
    {
        Enter();
        Game.Do("OnSettings", P + "Popup_Settings/toggleMusic/Label: Music: On");
        Game.Do("OnToggleMusic", P + "Popup_Settings/toggleMusic/Label: Music: Off");
    }

    [Fact] // G6: a follower is invited from the room's friends popup and joins on yes
    public void AFriendIsInvitedToTheRoom()
    {
        Enter();
        // No room is given, so the other player is only logged in to the world.
        using var other = new OtherPlayer(_server);
        other.World(new AddFriend { playerID = MyGameManager.Get().myPlayer.id });
        other.Wait<AddFriendResult>();
        Game.Do("OnFriends", P + "Popup_Friends/txtTitle: Invite friends to Welcome (0)");
        Game.Do("OnTabFollowers", P + "Popup_Friends/txtTitle: Invite friends to Welcome (1)");
        Game.Do("Popup_Friends.table 0", P + $"Popup_Alert/txtText: Guest{other.ID} has been invited.");
        // AlertResult names the alert it answers, so only an alert with an id is taken.
        Alert invitation = other.Wait<Alert>(x => x.id > 0 && x.text.EndsWith(" invites you to Welcome. Join?"));
        other.World(new AlertResult { id = invitation.id, result = 1 });
        // Yes takes the other player into room 2, Welcome.
        Assert.Equal(2, other.Wait<JoinRoomResult>().room.id);
        Game.Do("wait 5", G + "txtName: Welcome (2/8)");
    }

    [Fact] // G6: the invitation reaches the invited player's game, whose yes takes it to the room
    public void AnInvitationIsAnsweredInTheGame()
    {
        Game.Start();
        using var other = new OtherPlayer(_server, 1);
        other.World(new InviteFriend { playerID = MyGameManager.Get().myPlayer.id });
        Game.Do("wait 5", $"Scene_Lobby/popup_parent/Popup_Alert/txtText: Guest{other.ID} invites you to Plaza. Join?");
        // Plaza holds 30; there are now two in it.
        Game.Do("OnYes", G + "txtName: Plaza (2/30)");
    }

    [Fact] // G8: the round's progress and centre label, and a megaphone, in the room
    public void PanelsCentreLabelAndMegaphoneInTheRoom()
    {
        Enter();
        using var other = new OtherPlayer(_server, 2);
        Game.Do("OnStartGame", G + "panelCenterLabel/txtCenterLabel: Round ");
        Panel_ProgressState progress = Scene_Game.Get().panelProgressState;
        Game.Do("wait 30", G + "txtTimer: ");
        // 30 frames is about one second of the ten-second round; 0.05 leaves a margin.
        Assert.True(progress.isActiveAndEnabled && progress.imgProgress.fillAmount > 0.05f, "" + progress.imgProgress.fillAmount);
        other.World(new BuyMegaphone { text = "hi room" });
        Game.Do("wait 5", G + $"panelMegaphone/prefabCell(Clone): Guest{other.ID}: hi room");
    }

    [Fact] // G8: walking into the plaza's scarecrow casts a repair: its panel fills for the cast time, then hides; it
    // hides too when I walk away before
    public void TheRepairPanelShowsWhileCastingAtTheScarecrow()
    {
        Enter("0 0", "Plaza (1/30)");
        Panel_RepairState repair = Scene_Game.Get().panelRepairState;
        // 60 frames to the right reach the scarecrow and start the cast.
        Game.Do("RightArrow 60", G + "panelRepairState/txtName: Repairing Scarecrow");
        Game.Do("wait 20", G + "txtName: ");
        // 20 frames into the cast, the panel is partly filled.
        Assert.InRange(repair.imgProgress.fillAmount, 0.2f, 0.9f);
        Assert.True(Player.RunUntil(() => !repair.isActiveAndEnabled, 60));
        Game.Do("LeftArrow 20", G + "txtName: ");
        Game.Do("RightArrow 20", G + "panelRepairState/txtName: Repairing Scarecrow");
        // Walking on past the scarecrow before the cast ends hides the panel within 10 frames.
        Game.Do("RightArrow 30", G + "txtName: ");
        Assert.True(Player.RunUntil(() => !repair.isActiveAndEnabled, 10));
    }

    [Fact] // G10: the waiting room's community panel: coin supply, the collecting event, hide UI, screenshot
    public void CommunityPanelInTheWaitingRoom()
    {
        Enter();
        Game.Do("Panel_Community.OnShowSupply", P + "Popup_CoinSupply/txtCoinGrade: ");
        // Escape closes the supply popup, and the panel's event cell shows again.
        Game.Do("Escape", G + "panelCommunity/prefabEventCell(Clone)/Text: Collecting event");
        Game.Do("Panel_Community 0", P + "Popup_CollectingEvent/txtCount: Collected: 0");
        Game.Do("Escape", G + "txtName: ");
        // Hiding the UI swaps the game UI for the hidden-UI panel.
        Player.Do("Panel_Community.OnHideUI");
        Assert.True(Scene_Game.Get().panelHiddenUI.activeSelf && !Scene_Game.Get().panelGameUI.activeSelf);
        Player.Do("ShowUI 1");
        Player.Do("Panel_Community.OnScreenshot");   // no capture: no toast, the bottom bar comes back
        Assert.True(Scene_Game.Get().panelBottom.activeSelf && !Game.Shown(P + "Toast"));
    }

    [Fact] // G11: the in-game guide shows when a round starts and goes on OK
    public void TheGuideShowsWhenARoundStarts()
    {
        Enter();
        Game.Do("OnStartGame", P + "Popup_IngameGuide/text: Stay alive until the time runs out!");
        Player.Do("Popup_IngameGuide.OnOK");
        Assert.True(Player.RunUntil(() => !Game.Shown(P + "Popup_IngameGuide/"), 60), Game.Screen());
    }
}
