// Stand-in for the game server (edge): the canvas of a room whose map has one (Data/Maps.xml, Tag CANVAS). A
// player's strokes (BrushStarted, BrushMoved, BrushEnded) and ClearCanvas go to the room's other players.
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        object BrushStarted(Session s, BrushStarted req) => ToCanvas(s, req);
        object BrushMoved(Session s, BrushMoved req) => ToCanvas(s, req);
        object BrushEnded(Session s, BrushEnded req) => ToCanvas(s, req);
        object ClearCanvas(Session s, ClearCanvas req) => ToCanvas(s, req);

        object ToCanvas(Session s, object msg)
        {
            PlayerState p = s.Player;
            if (p?.Unit != null && p.Edge == s) PushRoom(p.Room, msg, p);
            return null;
        }
    }
}
