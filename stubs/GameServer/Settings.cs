// Stand-in for the game server (world and edge): its settings, the game's own Settings.json
// (Game/Resources/Settings.json, copied beside the server), read with System.Text.Json.
using System;
using System.IO;
using System.Text.Json;

namespace GameServerStandIn
{
    internal sealed class Settings
    {
        public string worldHost { get; set; } = "127.0.0.1";
        public int worldPort { get; set; } = 47001;
        public string edgeHost { get; set; } = "127.0.0.1";
        public int edgePort { get; set; } = 47002;
        public int webPort { get; set; } = 47080;

        /// <summary>Reads the file at <paramref name="path"/> (default: Settings.json beside the server).</summary>
        public static Settings Load(string path)
        {
            path ??= Path.Combine(AppContext.BaseDirectory, "Settings.json");
            if (!File.Exists(path)) throw new FileNotFoundException("settings file not found", path);
            return JsonSerializer.Deserialize<Settings>(File.ReadAllText(path),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip });
        }
    }
}
