// Stand-in for the game server (world and edge): a room's game round (TRoom.state WAITING -> PLAYING for the
// GameData Room/RoundSeconds, then WAITING again with its result), its bans, and the invitations sent to rooms;
// the EXP a round gives, the level it makes and the ranking by EXP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using network;

namespace GameServerStandIn
{
    internal sealed partial class State
    {
        public const int Waiting = 0, Playing = 1;                                      // TRoom.state (the game's RoomState)
        public readonly Dictionary<long, long> Invitations = new Dictionary<long, long>();   // Alert id -> room id
        long _nextInvitationID = 1;
        public long NewInvitationID() => _nextInvitationID++;

        /// <summary>EXP for a player: its level goes up as GameData Level_MaxEXP says (the EXP of level 1, 2, ... to the next).</summary>
        public static void GiveEXP(PlayerState p, int exp)
        {
            TPlayerPrivate pr = p.Player.@private;
            int[] max = GameFiles.Array("Level_MaxEXP");
            p.EXP += exp;
            for (pr.exp += exp; pr.exp >= pr.maxEXP; pr.maxEXP = max[Math.Min(++p.Player.@public.level, max.Length) - 1]) pr.exp -= pr.maxEXP;
        }

        /// <summary>Each player's weekly and monthly rank: its place in the ranking by EXP (Web's ranking.php, tab "player").
        /// Returns the players whose rank it changed.</summary>
        public List<PlayerState> Rank()
        {
            int i = 0;
            var changed = new List<PlayerState>();
            foreach (PlayerState p in Players.Values.OrderByDescending(p => p.EXP).ThenBy(p => p.ID))
                if (p.Player.details.weeklyRank != ++i) { p.Player.details.weeklyRank = p.Player.details.monthlyRank = i; changed.Add(p); }
            return changed;
        }
    }

    internal sealed partial class PlayerState
    {
        public int EXP;                                                   // all the EXP the player's rounds gave (the ranking's score)
    }

    internal sealed partial class RoomState
    {
        public long RoundEndsAt;                                          // unix seconds
        public Timer RoundTimer;                                          // ticks each second while the round is on
        public readonly Dictionary<long, long> Bans = new Dictionary<long, long>();   // player id -> banned until (unix seconds)
    }
}
