// Stand-in for the game server (world and edge): entering a room (world JoinRoom), its field on the edge
// (LoginEdge -> WelcomeField), units moving (UnitMove relayed), and leaving (LeaveRoom, or a closed connection).
// The room's other players get UnitJoined, UnitMove, UnitUpdated, UnitLeft and RoomUpdated.
using System;
using System.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        /// <summary>Joins a room by id, or by quick join (id -5000 - mode: the fullest room of that mode with room left); not
        /// the room the player is in.</summary>
        object JoinRoom(Session s, JoinRoom req)
        {
            PlayerState p = s.Player;
            RoomState room = req.id <= -5000
                ? S.Rooms.Where(r => r.Info.mode == -5000 - req.id && r.Type != 2 && r.Info.players.Count < r.Info.maxPlayers)
                    .OrderByDescending(r => r.Info.players.Count).FirstOrDefault()
                : S.FindRoom(req.id);
            if (p == null || room == null) return Fail(new JoinRoomResult(), "The room does not exist.");
            if (Banned(room, p) is string ban) return Fail(new JoinRoomResult(), ban);
            if (p.Room == room) return Fail(new JoinRoomResult(), "You are in this room already.");
            if (room.Info.players.Count >= room.Info.maxPlayers) return Fail(new JoinRoomResult(), "The room is full.");
            Leave(p);
            p.Room = room;
            room.Members.Add(p);
            room.Info.players.Add(RoomState.Public(p.Player, room.Info.players.Count));
            if (room.Info.masterPlayerID == 0) room.Info.masterPlayerID = p.ID;
            GameServer.Log($"{s.Server}: {p.Player.@public.name} joins room #{room.Info.id} {room.Info.name}");
            PushRoom(room, new RoomUpdated { room = room.Info }, p);
            return new JoinRoomResult { status = Status.Success, room = room.Info };
        }

        /// <summary>The edge connection of a player who joined a room: its unit on the room's field.</summary>
        object LoginEdge(Session s, LoginEdge req)
        {
            if (!S.Players.TryGetValue(req.playerID, out PlayerState p) || p.Room == null) return new LoginEdge.Result();
            RoomState room = p.Room;
            s.Player = p;
            if (p.Edge != null && p.Edge != s) p.Edge.Close();
            p.Edge = s;
            p.Unit = room.NewUnit(S.NewUnitID(), p.Player);
            var welcome = new WelcomeField { field = room.Field(), me = p.Unit };
            welcome.units.AddRange(room.OnField.Select(m => m.Unit).Concat(room.Units));
            s.Push(new ClearChat());   // a field's chat starts empty
            s.Push(welcome);
            SpawnCollectingObject(p);
            PushRoom(room, new UnitJoined { unit = p.Unit }, p);
            PushRoom(room, new RoomUpdated { room = room.Info });
            return new LoginEdge.Result();
        }

        /// <summary>A unit's move: kept and relayed to the room's others; a position off the field is put back on
        /// it and everyone (the mover too) gets the unit with fixPosition.</summary>
        object UnitMove(Session s, UnitMove req)
        {
            PlayerState p = s.Player;
            if (p?.Unit == null || p.Edge != s || req.unit == null) return null;
            TUnit u = p.Unit;
            float x = Math.Clamp(req.unit.posX, 0, p.Room.Width), y = Math.Clamp(req.unit.posY, 0, p.Room.Height);
            (u.posX, u.posY, u.dirX, u.dirY, u.state) = (x, y, req.unit.dirX, req.unit.dirY, req.unit.state);
            if (req.command == 1) Repair(p, req.args[0]);
            if (x != req.unit.posX || y != req.unit.posY)
            {
                PushRoom(p.Room, new UnitUpdated { unit = u, fixPosition = true });
                return null;
            }
            req.unit.id = u.id;
            PushRoom(p.Room, req, p);
            return null;
        }

        object LeaveRoom(Session s, LeaveRoom req)
        {
            if (s.Player != null) Leave(s.Player);
            return new LeaveRoomResult();
        }

        /// <summary>A closed connection: a player whose game ends (world) or who drops off the field (edge) leaves the room.</summary>
        public void Closed(Session s)
        {
            lock (S.Lock)
            {
                PlayerState p = s.Player;
                if (p == null || p.Room == null || (s.Server == ServerKind.Edge && p.Edge != s)) return;
                p.Edge?.Close();
                Leave(p);
            }
        }

        void Leave(PlayerState p)
        {
            RoomState room = p.Room;
            if (room == null) return;
            room.Members.Remove(p);
            room.Info.players.RemoveAll(x => x.id == p.ID);
            if (room.Info.masterPlayerID == p.ID && room.Owner == null) room.Info.masterPlayerID = room.Info.players.FirstOrDefault()?.id ?? 0;
            if (p.Unit != null) PushRoom(room, new UnitLeft { unitID = p.Unit.id });
            PushRoom(room, new RoomUpdated { room = room.Info });
            (p.Room, p.Unit, p.Edge) = (null, null, null);
            if (room.Info.players.Count == 0 && room.Info.state == State.Playing) EndRound(room);
        }

        /// <summary>Sends a message to the edge connections of the room's players (but one).</summary>
        static void PushRoom(RoomState room, object msg, PlayerState except = null)
        {
            foreach (PlayerState m in room.OnField.ToArray())
                if (m != except) m.Edge.Push(msg);
        }
    }
}
