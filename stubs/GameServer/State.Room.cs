// Stand-in for the game server (world and edge): the rooms' fields and units. A room's players (TRoom.players,
// counted by GetRooms) are the players that joined it through the world; each gets a unit on the room's field
// when its edge connection logs in.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class State
    {
        long _nextUnitID = 1;
        public long NewUnitID() => _nextUnitID++;
    }

    internal sealed partial class PlayerState
    {
        public Session Edge;             // the edge connection while the player is on the room's field
        public TUnit Unit;               // the player's unit there
    }

    internal sealed partial class RoomState
    {
        public const long DefaultUnitDataID = 101;   // Data/Units.xml: a player without an avatar
        public long MapID = 1;                       // Data/Maps.xml
        public readonly List<PlayerState> Members = new List<PlayerState>();

        XElement Map => GameFiles.ByID("Maps", MapID);
        public float Width => (int)Map.Attribute("Width") * 32f;
        public float Height => (int)Map.Attribute("Height") * 32f;

        public IEnumerable<PlayerState> OnField => Members.Where(m => m.Unit != null && m.Edge != null && !m.Edge.Closed);

        public TField Field() => WithTiles(new TField { id = (int)Info.id, name = (string)Map.Element("Name"), resID = MapID, fileName = (string)Map.Element("FileName") });

        /// <summary>What the room's other players see of a player.</summary>
        public static TPlayer Public(TPlayer p, int slot) => new TPlayer { id = p.id, @public = p.@public, game = new TPlayerGame { slot = slot } };

        /// <summary>A new unit for a player, in the middle of the field, the others beside it.</summary>
        public TUnit NewUnit(long id, TPlayer p) => Arm(new TUnit
        {
            id = id, playerID = p.id, name = p.@public.name, nameColor = p.@public.nameColor, level = p.@public.level,
            clanName = p.@public.clanName ?? "", clanNameColor = p.@public.clanNameColor,
            dataID = p.@public.avatarUnitID > 0 ? p.@public.avatarUnitID : DefaultUnitDataID,
            unitTrailID = p.@public.avatarTrail?.dataID ?? 0,
            posX = Width / 2 + 40 * (OnField.Count() % 5) - 80, posY = Height / 2, dirY = -1,
            moveSpeed = 120, moveEnabled = true, touchable = true, tag = 1, visibleTag = -1, teamTag = 1,
        });
    }
}
