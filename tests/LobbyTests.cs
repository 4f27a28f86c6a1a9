using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// L1: the game starts as the example does, logs in as a guest against the server stand-in and shows the lobby.
public class LobbyTests
{
    static bool Shows(string line) => Player.Screen().Contains(line);

    [Fact]
    public void GameStartsLogsInAndShowsTheLobby()
    {
        var server = GameServer.Start();
        try
        {
            Player.PrefsPath = Path.GetTempFileName();
            new GameObject("MyGameManager").AddComponent<MyGameManager>();

            Assert.True(Player.RunUntil(() => Shows("Scene_Lobby/txtMyCoin: 1,000"), 300), string.Join("\n", Player.Screen()));
            var screen = Player.Screen();
            Assert.Contains(screen, l => l.StartsWith("Scene_Lobby/txtName: Lv.1 Guest"));
            Assert.Contains("Scene_Lobby/txtMyRuby: 10", screen);
            Assert.Contains("Scene_Lobby/txtEXP: EXP 0.0%", screen);
            Assert.Contains(screen, l => l.StartsWith("Scene_Lobby/txtStats: Kills 0"));
            Assert.Contains(screen, l => l.StartsWith("Scene_Lobby/tableRooms/Section0/") && l.EndsWith("/Name: Plaza"));

            // a new player has no main server yet: the lobby asks for one and then shows it
            Player.Do("table 1");
            Assert.True(Player.RunUntil(() => Shows("Scene_Lobby/txtServer: Server: Server 2"), 30));
        }
        finally
        {
            server.Stop();
        }
    }
}
