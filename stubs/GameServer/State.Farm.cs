// Stand-in for the game server (world and edge): the farms. Every player has a farm of their own: a room of
// mode EDITOR on the Farm map (not in the lobby's room list), whose field carries layers of tiles (TFieldData,
// sent zlib-compressed in TField.data), a guestbook and an introduction. Farm expansions (item 34001) widen the
// part of the field that can be used by two tiles a level.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class State
    {
        public const long Land = 31002, Water = 30001, CollectingObject = 301;   // Items.xml, Units.xml
        public const int FarmMapID = 2, FarmSize = 10;                          // Maps.xml; the used part at level 0
        public readonly List<RoomState> Farms = new List<RoomState>();
        long _nextGuestbookID = 1;
        public long NewGuestbookID() => _nextGuestbookID++;

        /// <summary>The player's farm, made the first time it is asked for.</summary>
        public RoomState FarmOf(PlayerState p)
        {
            if (p.Farm != null) return p.Farm;
            RoomState f = p.Farm = NewRoom(p.Player.@public.name + "'s Farm", 4, 0, 8, 1);
            Rooms.Remove(f);
            Farms.Add(f);
            (f.Owner, f.MapID, f.Info.masterPlayerID) = (p, FarmMapID, p.ID);
            f.Data = new TFieldData { width = (int)(f.Width / 32), height = (int)(f.Height / 32) };
            for (int i = 0; i < 4; i++)
                f.Data.layers.Add(new TFieldLayer { id = i, tiles = Enumerable.Range(0, f.Data.width * f.Data.height).Select(_ => new TTile()).ToArray() });
            f.Resize();
            return f;
        }
    }

    internal sealed partial class PlayerState
    {
        public RoomState Farm;
        public bool Collecting;          // a collecting object waits for the player on the field
    }

    internal sealed partial class RoomState
    {
        public PlayerState Owner;        // a farm's owner; null for other rooms
        public TFieldData Data;
        public string Introduction = "";
        public readonly List<TGuestbook> Guestbook = new List<TGuestbook>();   // newest last

        /// <summary>The used part of the field for the owner's expansion level.</summary>
        public void Resize()
        {
            int level = Owner.Player.@private.items.FirstOrDefault(t => t.dataID == 34001)?.level ?? 0;
            Data.maxWidth = Data.maxHeight = State.FarmSize + 2 * level;
        }

        /// <summary>A farm's field has its owner, introduction and tiles.</summary>
        TField WithTiles(TField f)
        {
            if (Owner == null) return f;
            (f.ownerPlayerID, f.introduction) = (Owner.ID, Introduction);
            using var ms = new MemoryStream();
            using (var z = new ZLibStream(ms, CompressionLevel.Fastest)) Protocol.Model.Serialize(z, Data);
            f.data = ms.ToArray();
            return f;
        }
    }
}
