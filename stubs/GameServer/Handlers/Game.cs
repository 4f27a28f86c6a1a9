// Stand-in for the game server (world and edge): the room's game (Scene_Game). A round, started by the room's
// master (StartGame), lasts GameData Room/RoundSeconds; when its time is up the players not dead win, and the
// room's players get the result (RoomStateChanged, TRoom.winText), their kills and the round's EXP and bingo points.
// Also: making the room public, banning a player (out of the room, kept out for GameData Room/BanMinutes), liking a
// player, and inviting a player to my room (an Alert with an id, whose AlertResult "yes" joins the room). One method
// per request type; see Handlers.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        /// <summary>The room's master starts a round in a waiting room; the room's dead units come back with full hp.</summary>
        object StartGame(Session s, StartGame req)
        {
            RoomState room = s.Player?.Room;
            if (room == null || room.Info.masterPlayerID != s.Player.ID || room.Info.state != State.Waiting) return null;
            TRoom r = room.Info;
            long seconds = State.DictLong("Room", "RoundSeconds");
            (r.state, r.stateTimer, r.winText) = (State.Playing, seconds, "");
            int round = ++r.round;
            foreach (TPlayer p in r.players) p.game = new TPlayerGame { slot = p.game?.slot ?? 0 };
            room.RoundEndsAt = State.Now + seconds;
            room.RoundTimer = new Timer(_ => { lock (S.Lock) RoundTick(room, round); }, null, 1000, 1000);
            PushRoom(room, new RoomStateChanged { room = r });
            foreach (TUnit u in room.OnField.Select(m => m.Unit).Where(u => u.dead))
            {
                (u.dead, u.hp) = (false, u.maxHP);
                PushRoom(room, new UnitUpdated { unit = u });
            }
            PushRoom(room, new SendCenterLabel { text = $"Round {round} has started!" });
            PushRoom(room, new ProgressStateUpdated { show = true, speed = 1f / seconds });
            return null;
        }

        /// <summary>Each second of a round: the time left, and the end when it is up or nobody is left.</summary>
        void RoundTick(RoomState room, int round)
        {
            if (room.Info.state != State.Playing || room.Info.round != round) return;
            room.Info.stateTimer = Math.Max(0, room.RoundEndsAt - State.Now);
            if (room.Info.stateTimer <= 0 || room.Info.players.Count == 0) EndRound(room);
        }

        /// <summary>The round's end: the players not dead win; each player counts a game played, its kills, and gets the
        /// round's EXP (GameData Room/EXP, then the ranks, told to every player whose rank it changed) and bingo points
        /// (Room/BingoPoints); each winner a win and a survival.</summary>
        void EndRound(RoomState room)
        {
            room.RoundTimer?.Dispose();
            TRoom r = room.Info;
            List<TPlayer> winners = r.players.Where(p => p.game?.dead != true).ToList();
            (r.state, r.stateTimer) = (State.Waiting, 0);
            r.winText = winners.Count > 0 ? $"Time is up! {string.Join(", ", winners.Select(p => p.@public.name))} survived." : "Time is up! Nobody survived.";
            foreach (PlayerState m in room.Members)
            {
                m.CountEvent("Play");
                m.Player.@public.kills += r.players.First(p => p.id == m.ID).game.kills;
                m.Player.@private.bingoPoints += (int)State.DictLong("Room", "BingoPoints");
                State.GiveEXP(m, (int)State.DictLong("Room", "EXP"));
                if (winners.Any(p => p.id == m.ID)) { m.CountEvent("Win"); m.Player.@public.survivals++; }
            }
            foreach (PlayerState m in room.Members.Union(S.Rank())) S.PushTo(m, new PlayerUpdated { player = m.Player });
            PushRoom(room, new RoomStateChanged { room = r });
            PushRoom(room, new ShowProgress { value = 1f });
            PushRoom(room, new RefreshBottomBar { showController = true });
        }

        /// <summary>A waiting room's secret goes (anyone in the room may: the room shows everyone the button).</summary>
        object MakePublic(Session s, MakePublic req)
        {
            RoomState room = s.Player?.Room;
            if (room == null || room.Info.state != State.Waiting) return null;
            room.Info.secret = "";
            PushRoom(room, new RoomUpdated { room = room.Info });
            return null;
        }

        /// <summary>The room's master bans a player of the room: out of it at once, and kept out for GameData Room/BanMinutes.</summary>
        object BanPlayer(Session s, BanPlayer req)
        {
            RoomState room = s.Player?.Room;
            PlayerState target = room?.Members.FirstOrDefault(m => m.ID == req.targetID && m != s.Player);
            if (room == null || room.Info.masterPlayerID != s.Player.ID) return Fail(new BanPlayer.Result(), "Only the room master can ban a player.");
            if (target == null) return Fail(new BanPlayer.Result(), "There is no such player in the room.");
            room.Bans[target.ID] = State.Now + State.DictLong("Room", "BanMinutes") * 60;
            target.Edge?.Push(new LeaveRoomResult());
            Leave(target);
            return new BanPlayer.Result();
        }

        /// <summary>Why a player may not enter a room now (a ban), or null.</summary>
        static string Banned(RoomState room, PlayerState p) =>
            room.Bans.TryGetValue(p.ID, out long until) && until > State.Now ? $"You are banned from this room for {(until - State.Now + 59) / 60} more minutes." : null;

        /// <summary>A like for another player of my room: the player's fame of the week.</summary>
        object LikePlayer(Session s, LikePlayer req)
        {
            PlayerState o = s.Player?.Room?.Members.FirstOrDefault(m => m.ID == req.playerID && m != s.Player);
            if (o != null) (o.Player.details ??= new TPlayerDetails()).weekFame++;
            return new LikePlayer.Result();
        }

        /// <summary>Invites a player online to my room: an Alert (YES_NO) with an id, answered with AlertResult.</summary>
        object InviteFriend(Session s, InviteFriend req)
        {
            RoomState room = s.Player?.Room;
            PlayerState o = S.Players.GetValueOrDefault(req.playerID);
            if (room == null) return Fail(new InviteFriendResult(), "You are not in a room.");
            if (o == null || !S.Sessions.Any(x => x.Server == ServerKind.World && x.Player == o && !x.Closed)) return Fail(new InviteFriendResult(), "The player is not online.");
            long id = S.NewInvitationID();
            S.Invitations[id] = room.Info.id;
            S.PushTo(o, new Alert { id = id, type = 1, text = $"{s.Player.Player.@public.name} invites you to {room.Info.name}. Join?" });
            return new InviteFriendResult();
        }

        /// <summary>The answer to an Alert with an id: yes (1) to an invitation joins its room.</summary>
        object AlertResult(Session s, AlertResult req) =>
            S.Invitations.Remove(req.id, out long roomID) && req.result == 1 ? JoinRoom(s, new JoinRoom { id = roomID }) : null;
    }
}
