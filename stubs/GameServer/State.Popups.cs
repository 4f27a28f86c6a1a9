// Stand-in for the game server (world and edge): what the lobby's popups and achievements keep per player
// (event counts for achievements, the bingo board, friends, coin supply, collecting event, pocket money), and
// how a reward (coins, rubies or an item, as in the game's packs) is given.
using System;
using System.Collections.Generic;
using System.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class State
    {
        public const int StartBingoPoints = 100;
        public const long Coins = -20001, Rubies = -20003;   // the pseudo item ids of GameData packs
        public static readonly Random Rng = new Random();

        /// <summary>The items (id, count, days) of a GameData.xml Pack.</summary>
        public static List<(long id, int count, int days)> Pack(long packID) =>
            GameFiles.Load("GameData").Elements("Pack").First(p => (long)p.Attribute("ID") == packID).Elements("Item")
                .Select(e => ((long)e.Attribute("ID"), (int?)e.Attribute("Count") ?? 0, (int?)e.Attribute("Days") ?? 0)).ToList();

        public static long DictLong(string key, string entry) => long.Parse(GameFiles.Dict(key, entry));

        /// <summary>Sends a message (id 0) to the player's world connections.</summary>
        public void PushTo(PlayerState p, object msg)
        {
            foreach (Session s in Sessions.ToArray())
                if (s.Server == ServerKind.World && s.Player == p) s.Push(msg);
        }

        /// <summary>Gives coins, rubies or an item (count, for days; 0 days = for ever). The caller pushes PlayerUpdated.</summary>
        public void GiveReward(PlayerState p, long id, int count, int days)
        {
            TPlayerPrivate pr = p.Player.@private;
            if (id == Coins) pr.gameMoney += count;
            else if (id == Rubies) pr.cashMoney += count;
            else if (id > 0) GiveItem(p, id, days, count);
        }
    }

    internal sealed partial class PlayerState
    {
        public readonly Dictionary<string, int> Counts = new Dictionary<string, int>();       // event -> times, "event@day" -> times that day
        public readonly Dictionary<long, DateTime> RewardsTaken = new Dictionary<long, DateTime>(); // achievement id -> day taken
        public TBingo Bingo;
        public readonly HashSet<long> Friends = new HashSet<long>();    // the players I added
        public long CoinSupplyAt;                                        // when coins were last collected (0: never, the pile is full)
        public long GiftMoney;
        public int Collected, CollectingStep;                            // collecting event: objects collected, reward steps given
        public readonly Dictionary<string, long> PocketMoney = new Dictionary<string, long>(); // pocketMoneyID -> sender
        public readonly List<DateTime> PocketMoneyTaken = new List<DateTime>();

        /// <summary>Counts an event for the achievements whose Complete Event names it (e.g. "Play", "BuyItem", "Win", "Plant").</summary>
        public void CountEvent(string ev, int times = 1)
        {
            Counts[ev] = Count(ev, false) + times;
            Counts[ev + "@" + DateTime.Today.ToString("yyyyMMdd")] = Count(ev, true) + times;
        }

        public int Count(string ev, bool today) =>
            Counts.TryGetValue(today ? ev + "@" + DateTime.Today.ToString("yyyyMMdd") : ev, out int n) ? n : 0;
    }
}
