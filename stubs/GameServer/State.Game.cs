// Stand-in for the game server (world and edge): a room's game round (TRoom.state WAITING -> PLAYING for the
// GameData Room/RoundSeconds, then WAITING again with its result), its bans, and the invitations sent to rooms.
using System;
using System.Collections.Generic;
using System.Threading;

namespace GameServerStandIn
{
    internal sealed partial class State
    {
        public const int Waiting = 0, Playing = 1;                                      // TRoom.state (the game's RoomState)
        public readonly Dictionary<long, long> Invitations = new Dictionary<long, long>();   // Alert id -> room id
        long _nextInvitationID = 1;
        public long NewInvitationID() => _nextInvitationID++;
    }

    internal sealed partial class RoomState
    {
        public long RoundEndsAt;                                          // unix seconds
        public Timer RoundTimer;                                          // ticks each second while the round is on
        public readonly Dictionary<long, long> Bans = new Dictionary<long, long>();   // player id -> banned until (unix seconds)
    }
}
