// Stand-in for the game server (world and edge): world-server handlers for the lobby (log in, room list, ping).
// One method per request type; see Handlers.cs for the shape.
using System.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        /// <summary>Guest log-in: a new player with the starting money, and the edge list.</summary>
        object Login(Session s, Login req)
        {
            PlayerState ps = S.NewPlayer();
            s.Player = ps;
            var result = new LoginResult { status = Status.Success, player = ps.Player, mainEdgeID = ps.MainEdgeID, noticeText = "" };
            result.edges.AddRange(S.Edges);
            result.events.Add(new TEvent { name = "Collecting event", type = EventType.COLLECTING_EVENT, showInLobbyLeft = true, showBadge = true });
            Notice(result);
            GameServer.Log($"{s.Server}: login as {ps.Player.@public.name} (#{ps.ID})");
            return result;
        }

        /// <summary>The rooms that exist, with their player counts, and the number of connected players.</summary>
        object GetRooms(Session s, GetRooms req)
        {
            var result = new GetRoomsResult { status = Status.Success, playerCount = S.ConnectedPlayers };
            result.rooms.AddRange(S.Rooms.Select(r => r.Stub()));
            result.edges.AddRange(S.Edges);
            return result;
        }

        /// <summary>Echoes the client's times.</summary>
        object Ping(Session s, Ping req) => new Ping { timeOld = req.timeOld, time = req.time };
    }
}
