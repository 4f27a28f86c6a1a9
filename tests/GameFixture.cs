using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's tests share one server stand-in and the one headless Unity, so they run one after another.
[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<ServerFixture> { }

/// <summary>
/// One server serves the whole "Game" collection and is stopped when its tests are done.
/// </summary>
public class ServerFixture : IDisposable
{
    public readonly GameServer Server = GameServer.Start();
    public void Dispose() => Server.Stop();
}

public static class Game
{
    /// <summary>Starts the game as the example does, as a new guest, and waits for the lobby.</summary>
    public static void Start(bool chooseServer = true)
    {
        Player.Reset();
        // A fresh prefs file on each start, so no login carries over and the game logs in as a new
        // guest.
        Player.PrefsPath = Path.GetTempFileName();
        new GameObject("MyGameManager").AddComponent<MyGameManager>();
        // 300 frames is ten seconds at the 30 frames a second that Sees implies.
        Assert.True(Player.RunUntil(() => Shown("Scene_Lobby/txtMyCoin: "), 300), Screen());
        if (chooseServer) Do("table 0", "Scene_Lobby/txtServer: Server: Server 1");
    }

    /// <summary>Plays one input line, then waits until a visible text starts with <paramref name="expected"/>.</summary>
    public static void Do(string line, string expected)
    {
        Player.Do(line);
        // Up to 150 frames, five seconds. On failure the whole screen is listed.
        Assert.True(Player.RunUntil(() => Shown(expected), 150), $"after '{line}' no '{expected}' in:\n{Screen()}");
    }

    /// <summary>
    /// A prefix match, so an expected text may stop before a part that changes.
    /// </summary>
    public static bool Shown(string start) => Player.Screen().Any(l => l.StartsWith(start));

    /// <summary>Whether a visible text starts with <paramref name="start"/> within two seconds.</summary>
    public static bool Sees(string start) => Player.RunUntil(() => Shown(start), 60);

    public static string Screen() => string.Join("\n", Player.Screen());
}
