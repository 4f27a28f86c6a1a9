using UnityEngine;
using Xunit;

[Collection("Game")]
public class LobbyTests
{
    // L1: the game starts as the example does, logs in as a guest against the server stand-in and shows the lobby.
    [Fact]
    public void GameStartsLogsInAndShowsTheLobby()
    {
        // No server is chosen here, so the lobby asks for one below.
        Game.Start(chooseServer: false);
        var screen = Player.Screen();
        Assert.Contains(screen, l => l.StartsWith("Scene_Lobby/txtName: Lv.1 Guest"));
        // A new guest's starting coins; the farm tests count from these 1,000.
        Assert.Contains("Scene_Lobby/txtMyCoin: 1,000", screen);
        Assert.Contains("Scene_Lobby/txtMyRuby: 10", screen);
        Assert.Contains("Scene_Lobby/txtEXP: EXP 0.0%", screen);
        Assert.Contains(screen, l => l.StartsWith("Scene_Lobby/txtStats: Kills 0"));
        Assert.Contains(screen, l => l.StartsWith("Scene_Lobby/tableRooms/Section0/") && l.EndsWith("/Name: Plaza"));

        // a new player has no main server yet: the lobby asks for one and then shows it
        Game.Do("table 1", "Scene_Lobby/txtServer: Server: Server 2");
    }
}
