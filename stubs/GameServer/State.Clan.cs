// Stand-in for the game server (world and edge): the clans, their chats and their features' cool-downs.
using System.Collections.Generic;
using network;

namespace GameServerStandIn
{
    internal sealed class ClanState
    {
        public TClan Info;                                   // players and features are filled in when it is sent
        public readonly List<long> Members = new List<long>();
        public readonly List<TChatMessage> Messages = new List<TChatMessage>();
        public readonly Dictionary<long, long> ReadID = new Dictionary<long, long>();          // member -> last message read
        public readonly HashSet<long> Active = new HashSet<long>();                            // members looking at the chat
        public readonly Dictionary<long, long> NextAvailableAt = new Dictionary<long, long>(); // feature -> unix seconds
    }

    internal sealed partial class State
    {
        public readonly List<ClanState> Clans = new List<ClanState>();
        long _nextClanID = 1;

        public ClanState NewClan(string name, long createdAt)
        {
            long id = _nextClanID++;
            var clan = new ClanState
            {
                Info = new TClan
                {
                    id = id, chatID = id, name = name, level = 1, createdAt = createdAt,
                    maxPlayers = int.Parse(GameFiles.Dict("Clan", "MaxPlayers")), maxEXP = int.Parse(GameFiles.Dict("Clan", "MaxEXP")),
                },
            };
            Clans.Add(clan);
            return clan;
        }
    }

    internal sealed partial class PlayerState
    {
        public ClanState Clan;           // null when not in a clan
        public bool ClanPush = true;
    }
}
