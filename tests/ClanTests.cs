/*
 * Drives the clan scene with input lines and checks the visible texts, while reading and writing
 * the server's private state by reflection: its `_state` object's `Players` dictionary, keyed by
 * my player id, and its `Pictures` dictionary. `StartInClan` is the shared setup. It gives a fresh
 * guest 12,000 coins, creates a clan and lands on the joined panel. `Invite` then adds an
 * `OtherPlayer` and expects the joined panel with two members, so it must follow `StartInClan`.
 * `OtherPlayer` connections act as the other members: they send chat or feature requests over
 * `World` and wait for what the server pushes back.
 */
using System.Collections;
using System.Reflection;
using network;
using UnityEngine;
using Xunit;

// C1-C7: the clan scene played against the server stand-in; other members play over their own connection.
[Collection("Game")]
public class ClanTests
{
    const string Pop = "Scene_Clan/popup_parent/", Alert = Pop + "Popup_Alert/txtText: ", Input = Pop + "Popup_Input/";
    readonly ServerFixture fx;
    public ClanTests(ServerFixture fx) => this.fx = fx;

    /// <summary>
    /// Reads a public or non-public instance field by name. If the field is renamed, `GetField`
    /// gives null and the call fails with a `NullReferenceException`.
    /// </summary>
    static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    object ServerPlayer() => ((IDictionary)Field(Field(fx.Server, "_state"), "Players"))[MyGameManager.Get().myPlayer.id];
    /// <summary>
    /// The server's own `TPlayer` for me, not the client's, so coins set here are what the server
    /// charges against.
    /// </summary>
    TPlayer Me => (TPlayer)Field(ServerPlayer(), "Player");
    static string MyName => MyGameManager.Get().myPlayer.tplayer.@public.name;
    /// <summary>
    /// Valid only after `OnClan` has switched scenes; before that the cast throws.
    /// </summary>
    static Scene_Clan Scene => (Scene_Clan)MyGameManager.Get().scene;

    static void OnClan()
    {
        Player.Do("OnClan");
        // Waits up to 100 steps for the scene swap, then gives the new scene 15 more steps before
        // the next input.
        Assert.True(Player.RunUntil(() => MyGameManager.Get().scene is Scene_Clan, 100));
        Player.Step(15);
    }

    static void Enter(string line, string text)
    {
        // The input popup's title must show before its field is typed into.
        Game.Do(line, Input + "txtTitle: ");
        Game.Do("input " + text, Input + "input: " + text);
    }

    // a new guest given the coins to create a clan, in the clan scene with a new clan
    void StartInClan(string name)
    {
        Game.Start();
        // 12,000 covers the 10,000 creation price and leaves the 2,000 that
        // `CreatesAClanAndShowsIt` finds in the lobby.
        Me.@private.gameMoney = 12000;
        OnClan();
        Game.Do("OnCreateClan", Input + "txtBtOkay: Create (10,000 coins)");
        Game.Do("input " + name, Input + "input: " + name);
        Game.Do("OnOK", "Scene_Clan/panelJoined/txtName: " + name);
    }

    void Invite(OtherPlayer other)
    {
        Enter("OnInvite", other.Name);
        // The first OK sends the name and the alert confirms the join; the second OK closes the
        // alert, and the tab then reads 2 of 30.
        Game.Do("OnOK", Alert + other.Name + " joined the clan.");
        Game.Do("OnOK", "Scene_Clan/panelJoined/btTabMembers/Text: Members (2/30)");
    }

    /// <summary>
    /// Writes as the other member over its own world connection, into the chat with that id.
    /// </summary>
    static void Say(OtherPlayer other, long chatID, string text) => other.World(new ChatWrite { chatID = chatID, message = new TChatMessage { text = text } });

    // C1, C2: no clan, so the create flow; it costs Clan/CreatePrice and shows my clan, in the lobby and the clan ranking too
    [Fact]
    public void CreatesAClanAndShowsIt()
    {
        StartInClan("Foxes");
        Assert.True(Game.Shown($"Scene_Clan/panelJoined/txtStats: Master: {MyName}\\nClan coins : 0 coins"), Game.Screen());
        Game.Do("tab 1", $"Scene_Clan/panelJoined/tabMembers/table/prefabCell(Clone)/Name: Lv.1 {MyName}");
        // 12,000 − 10,000 = 2,000 coins left.
        Game.Do("OnBack", "Scene_Lobby/txtMyCoin: 2,000");
        Assert.True(Game.Shown("Scene_Lobby/txtClanName: Foxes"), Game.Screen());
        OnClan();
        Player.Do("OnRanking");
        // The ranking loads slowly, so this waits up to 150 steps for the clan's row, showing 0
        // for a new clan.
        Assert.True(Player.RunUntil(() => Game.Shown("Scene_Ranking/txtMine: ") && Game.Screen().Contains("  Foxes  0"), 150), Game.Screen());
    }

    [Fact]
    public void CreatingWithoutTheCoinsShowsTheAlert()
    {
        Game.Start();
        OnClan();
        Enter("OnCreateClan", "Foxes");
        Game.Do("OnOK", Alert + "Not enough coins.");
        // A new guest holds 1,000 coins, below the price, so nothing is charged.
        Assert.Equal(1000, Me.@private.gameMoney);
    }

    // C3, and the clan logo, uploaded to the web server
    [Fact]
    public void ChangesTheDescriptionNoticeAndLogo()
    {
        StartInClan("Owls");
        Enter("OnChangeDesc", "We hoot.");
        Game.Do("OnOK", "Scene_Clan/panelJoined/txtDesc: We hoot.");
        Enter("OnChangeNotice", "Meet at noon");
        Game.Do("OnOK", "Scene_Clan/panelJoined/txtNotice: Meet at noon");
        Player.Do("OnChangePicture");
        var pictures = (IDictionary)Field(Field(fx.Server, "_state"), "Pictures");
        // The logo is stored under the clan id; the upload gets up to 1,500 steps.
        Assert.True(Player.RunUntil(() => pictures.Contains($"clan_logos/{MyGameManager.Get().myPlayer.tclan.id}.jpg"), 1500));
    }

    // C4: the first member invited is the sub-master; the master hands the clan over to them, then leaves
    [Fact]
    public void InvitesGivesAndLeaves()
    {
        StartInClan("Bats");
        using var other = new OtherPlayer(fx.Server);
        Invite(other);
        Assert.True(Game.Shown($"Scene_Clan/panelJoined/txtStats: Master: {MyName}, Sub-master: {other.Name}"), Game.Screen());
        Game.Do("OnSettings", Pop + "Popup_Menu/prefabButton(Clone)/Text: Hand over the clan");
        // The menu index is checked by the confirmation text it opens.
        Game.Do("popup_parent 0 3", Alert + "Hand the clan over to the sub-master?");
        Game.Do("OnYes", Alert + other.Name + " is now the master.");
        Game.Do("OnOK", $"Scene_Clan/panelJoined/txtStats: Master: {other.Name}, Sub-master: {MyName}");
        Game.Do("OnSettings", Pop + "Popup_Menu/prefabButton(Clone)/Text: Leave the clan");
        Game.Do("popup_parent 0 2", Alert + "Leave the clan?");
        Game.Do("OnYes", Alert + "You left the clan Bats.");
        Assert.True(Player.RunUntil(() => !Game.Shown("Scene_Clan/panelJoined/"), 100), Game.Screen());
        Game.Do("OnBack", "Scene_Lobby/txtMyCoin");
        Assert.False(Game.Shown("Scene_Lobby/txtClanName"), Game.Screen());
    }

    [Fact]
    public void DisbandingRemovesEveryMember()
    {
        StartInClan("Moles");
        using var other = new OtherPlayer(fx.Server);
        Invite(other);
        Assert.Equal("Moles", other.Wait<PlayerUpdated>().player.@public.clanName);
        Game.Do("OnSettings", Pop + "Popup_Menu/prefabButton(Clone)/Text: Disband the clan");
        Game.Do("popup_parent 0 2", Alert + "Disband the clan? This cannot be undone.");
        Game.Do("OnYes", Alert + "The clan Moles is disbanded.");
        // Disbanding clears the other member's clan name to an empty string.
        Assert.Equal("", other.Wait<PlayerUpdated>().player.@public.clanName);
        Assert.True(Player.RunUntil(() => MyGameManager.Get().myPlayer.tclan == null, 100));
    }

    [Fact]
    public void InvitingAnUnknownPlayerOrAMemberFails()
    {
        StartInClan("Crows");
        Enter("OnInvite", "Nobody");
        Game.Do("OnOK", Alert + "There is no player named Nobody.");
        // After the alert the input popup stays open with its text, so the next name can be typed
        // over it.
        Game.Do("OnOK", Input + "input: Nobody");
        Game.Do("input " + MyName, Input + "input: " + MyName);
        Game.Do("OnOK", $"{Alert}{MyName} is already in a clan.");
    }

    // C5: the chat tab joins the clan chat; a message goes to the other members; unread ones show the badges
    [Fact]
    public void ClanChat()
    {
        const string Row = "Scene_Clan/panelJoined/tabChats/table/Section0/prefabs[0](Clone): ";
        StartInClan("Wolves");
        using var other = new OtherPlayer(fx.Server);
        Invite(other);
        long chatID = MyGameManager.Get().myPlayer.tclan.chatID;
        Player.Do("tab 2");
        // The chat tab joins the clan chat asynchronously; writing before `chat` is set would not
        // reach it.
        Assert.True(Player.RunUntil(() => Scene.tabChats.chat != null, 100));
        Game.Do("inputChat hello", "Scene_Clan/panelJoined/tabChats/inputChat: hello");
        Game.Do("OnWriteChat", $"{Row}{MyName}: hello");
        ChatWrite got = other.Wait<ChatWrite>();
        // The relayed message carries the clan id, not the chat id.
        Assert.Equal((MyGameManager.Get().myPlayer.tclan.id, "hello"), (got.chatClanID, got.message.text));
        Say(other, chatID, "hi");
        Game.Do("wait 5", $"{Row}{other.Name}: hi");
        Game.Do("tab 0", "Scene_Clan/panelJoined/tabMain");
        Say(other, chatID, "yo");
        // A message arriving while another tab is open raises the badge; opening the chat tab
        // clears it.
        Assert.True(Player.RunUntil(() => GameObject.Find("badgeNewChat") != null, 100));
        Game.Do("tab 2", $"{Row}{other.Name}: yo");
        Assert.Null(GameObject.Find("badgeNewChat"));
        Game.Do("OnBack", "Scene_Lobby/txtClanName: Wolves");
        Say(other, chatID, "hey");
        // In the lobby, unread clan chat shows on the lobby's own badge.
        Assert.True(Player.RunUntil(() => GameObject.Find("badgeClanNew") != null, 100));
    }

    // C6: a clan feature costs the member its price in coins, then waits its cool-down, for the whole clan
    [Fact]
    public void ClanFeature()
    {
        StartInClan("Bees");
        using var other = new OtherPlayer(fx.Server);
        Invite(other);
        Game.Do("tabMain 1", $"Scene_Clan/panelCenterLabel/txtCenterLabel: {MyName} calls the clan together!");
        Game.Do("wait 5", "Scene_Clan/panelJoined/tabMain/prefabPlayCell(Clone)/txtName: Clan Call (500 coins)\\n");
        // 2,000 − 500 for Clan Call = 1,500.
        Assert.Equal(1500, Me.@private.gameMoney);
        Assert.Equal($"{MyName} calls the clan together!", other.Wait<SendCenterLabel>().text);
        other.World(new DoClanFeature { id = 1 });
        // The cool-down holds for the whole clan, so another member's use of the same feature is
        // refused.
        Assert.Equal("Not available yet.", other.Wait<DoClanFeatureResult>().message);
    }

    // C7: the push toggle is kept by the server
    [Fact]
    public void PushToggle()
    {
        StartInClan("Seals");
        Assert.True(Scene.togglePush.isOn);
        Player.Do("togglePush");
        // The toggle's state is checked on the server's player record, not on the client.
        Assert.True(Player.RunUntil(() => !(bool)Field(ServerPlayer(), "ClanPush"), 100));
        TClan old = MyGameManager.Get().myPlayer.tclan;
        Game.Do("OnBack", "Scene_Lobby/txtMyCoin");
        OnClan();
        // Re-entering reloads the clan, so a new `tclan` object shows the scene rebuilt from
        // server data and not from the old client state.
        Assert.True(Player.RunUntil(() => MyGameManager.Get().myPlayer.tclan != old, 100));
        Assert.False(Scene.togglePush.isOn);
    }
}
