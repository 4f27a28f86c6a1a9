// Stand-in for the game server (world and edge): the game's own data files (Game/Resources/Data/*.xml,
// copied beside the server), read the way the game reads them, so prices and rewards are the game's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace GameServerStandIn
{
    internal static class GameFiles
    {
        static readonly Dictionary<string, XElement> _files = new Dictionary<string, XElement>();

        /// <summary>The root element of Data/&lt;name&gt;.xml.</summary>
        public static XElement Load(string name)
        {
            lock (_files)
            {
                if (!_files.TryGetValue(name, out XElement root))
                    _files[name] = root = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Data", name + ".xml")).Root;
                return root;
            }
        }

        /// <summary>The element of Data/&lt;file&gt;.xml whose ID attribute is id, or null.</summary>
        public static XElement ByID(string file, long id) => Load(file).Elements().FirstOrDefault(e => (long?)e.Attribute("ID") == id);

        /// <summary>An entry of a GameData.xml Dict, or null.</summary>
        public static string Dict(string key, string entry) =>
            (string)Load("GameData").Elements("Dict").FirstOrDefault(d => (string)d.Attribute("Key") == key)
                ?.Elements("Entry").FirstOrDefault(e => (string)e.Attribute("Key") == entry)?.Attribute("Value");

        /// <summary>The numbers of a GameData.xml Array.</summary>
        public static int[] Array(string key) =>
            ((string)Load("GameData").Elements("Array").First(a => (string)a.Attribute("Key") == key)).Split(',').Select(int.Parse).ToArray();
    }
}
