// Stand-in for the game server (world and edge): the farms (State.Farm.cs). Edge: the farm list (answered as the
// GetFarmRoomsResult event the game waits for), the farm secret, putting a tile (bought at its Items.xml price when
// the player has none left; PutTile to the others on the field), the guestbook, the introduction (FieldUpdated)
// and the collecting object. World: watering a crop, and BuyItem of a farm expansion (Shop.cs). See Handlers.cs.
using System.Linq;
using System.Xml.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        /// <summary>My farm first, then the others' farms that are not secret.</summary>
        object GetFarmRooms(Session s, GetFarmRooms req)
        {
            RoomState mine = S.FarmOf(s.Player);
            var result = new GetFarmRooms.Result { status = Status.Success };
            result.rooms.AddRange(S.Farms.Where(f => f == mine || f.Info.secret == "").OrderBy(f => f != mine).Select(f => f.Stub()));
            return result;
        }

        /// <summary>Makes my farm secret (a password, and off the others' farm lists) or open again.</summary>
        object ToggleFarmSecret(Session s, ToggleFarmSecret req)
        {
            RoomState farm = S.FarmOf(s.Player);
            farm.Info.secret = farm.Info.secret == "" ? State.Rng.Next(1000, 10000).ToString() : "";
            PushRoom(farm, new RoomUpdated { room = farm.Info });
            return new ToggleFarmSecret.Result();
        }

        /// <summary>Puts a tile on my farm: one of my items of the tile, or, when I have none left, the tile bought at
        /// its first price (the game sends itemID -1 then, and keeps sending it while it puts more). A crop grows for
        /// its GrowTime (seconds).</summary>
        object PutTile(Session s, PutTile req)
        {
            PlayerState p = s.Player;
            RoomState farm = p.Room;
            XElement item = GameFiles.ByID("Items", req.tile?.dataID ?? 0);
            var result = new PutTile.Result { layerID = req.layerID, posX = req.posX, posY = req.posY };
            if (farm?.Owner != p || item == null) return Fail(result, "You can only change your own farm.");
            bool counted = (string)item.Element("UseType") == "COUNT";
            TItem t = p.Player.@private.items.FirstOrDefault(i => i.dataID == req.tile.dataID);
            if (t == null || (counted ? t.count <= 0 : t.untilAt > 0 && t.untilAt <= State.Now))
            {
                string error = Pay(p, item, 0, 0);
                if (error != null) return Fail(result, error);
                XElement price = item.Element("Price");
                t = S.GiveItem(p, req.tile.dataID, (int?)price.Attribute("Days") ?? 0, (int?)price.Attribute("Count") ?? 0);
            }
            if (counted) t.count--;
            if (item.Elements("Tag").Any(e => e.Value == "CROP_TILE")) p.CountEvent("Plant");
            uint now = (uint)State.Now;
            result.tile = farm.Data.layers[req.layerID].tiles[req.posY * farm.Data.width + req.posX] =
                new TTile { id = req.tile.id, dataID = req.tile.dataID, startAt = now, completeAt = now + ((uint?)item.Element("GrowTime") ?? 0) };
            PushRoom(farm, new PutTile { layerID = req.layerID, posX = req.posX, posY = req.posY, tile = result.tile }, p);
            S.PushTo(p, new PlayerUpdated { player = p.Player });
            result.status = Status.Success;
            return result;
        }

        /// <summary>Waters a growing crop of the farm I am on: one water item halves the time it has left.</summary>
        object PutWaterTile(Session s, PutWaterTile req)
        {
            PlayerState p = s.Player;
            TFieldData d = p.Room?.Data;
            TTile tile = d?.layers[req.layerID].tiles[req.posY * d.width + req.posX];
            TItem water = p.Player.@private.items.FirstOrDefault(i => i.dataID == State.Water && i.count > 0);
            uint now = (uint)State.Now;
            if (tile == null || tile.completeAt <= now) return Fail(new PutWaterTile.Result(), "This does not need water.");
            if (water == null) return Fail(new PutWaterTile.Result(), "You have no water.");
            water.count--;
            tile.completeAt = now + (tile.completeAt - now) / 2;
            PushRoom(p.Room, new PutTile { layerID = req.layerID, posX = req.posX, posY = req.posY, tile = tile }, p);
            S.PushTo(p, new PlayerUpdated { player = p.Player });
            return new PutWaterTile.Result { status = Status.Success, tile = tile };
        }

        /// <summary>A farm expansion (item 34001): the next level's price (in rubies if it has one), and the wider
        /// field to those on the farm.</summary>
        object BuyMapSize(PlayerState p)
        {
            TItem t = p.Player.@private.items.FirstOrDefault(i => i.dataID == 34001);
            TPlayerPrivate pr = p.Player.@private;
            string key = "" + ((t?.level ?? 0) + 1);
            int rubies = int.Parse(GameFiles.Dict("MapSize_CashPrice", key) ?? "0"), coins = int.Parse(GameFiles.Dict("MapSize_Price", key) ?? "-1");
            if (rubies <= 0 && coins < 0) return Fail(new BuyItemResult(), "Your farm cannot grow any more.");
            if (rubies > 0 ? pr.cashMoney < rubies : pr.gameMoney < coins) return Fail(new BuyItemResult(), rubies > 0 ? "Not enough rubies." : "Not enough coins.");
            if (rubies > 0) pr.cashMoney -= rubies; else pr.gameMoney -= coins;
            if (t == null) S.GiveItem(p, 34001, 0, 0); else t.level++;
            RoomState farm = S.FarmOf(p);
            farm.Resize();
            PushRoom(farm, new FieldUpdated { field = farm.Field() });
            return Updated(p);
        }

        /// <summary>A page of a farm's guestbook (10 entries older than maxID, newest first) and its owner.</summary>
        object GetFarmGuestbook(Session s, GetFarmGuestbook req)
        {
            RoomState farm = S.FarmOf(S.Players[req.playerID]);
            var page = farm.Guestbook.Where(g => g.id < req.maxID).Reverse().ToList();
            var result = new GetFarmGuestbook.Result { status = Status.Success, ended = page.Count <= 10, player = RoomState.Public(farm.Owner.Player, 0), introduction = farm.Introduction };
            result.guestbooks.AddRange(page.Take(10));
            return result;
        }

        /// <summary>Writes in a farm's guestbook; the owner, on a field, is told.</summary>
        object PostFarmGuestbook(Session s, PostFarmGuestbook req)
        {
            RoomState farm = S.FarmOf(S.Players[req.playerID]);
            var g = new TGuestbook { id = S.NewGuestbookID(), player = RoomState.Public(s.Player.Player, 0), text = req.text, createdAt = State.Now };
            farm.Guestbook.Add(g);
            var result = new PostFarmGuestbook.Result { status = Status.Success, guestbook = g };
            if (farm.Owner != s.Player) farm.Owner.Edge?.Push(result);
            return result;
        }

        object UpdateFarmGuestbook(Session s, UpdateFarmGuestbook req)
        {
            TGuestbook g = S.Farms.SelectMany(f => f.Guestbook).FirstOrDefault(x => x.id == req.id);
            if (g?.player.id != s.Player.ID) return Fail(new UpdateFarmGuestbook.Result(), "You can only change what you wrote.");
            g.text = req.text;
            return new UpdateFarmGuestbook.Result { status = Status.Success, guestbook = g };
        }

        /// <summary>Deletes an entry: its writer or the farm's owner.</summary>
        object DeleteFarmGuestbook(Session s, DeleteFarmGuestbook req)
        {
            RoomState farm = S.Farms.FirstOrDefault(f => f.Guestbook.Any(x => x.id == req.id));
            TGuestbook g = farm?.Guestbook.First(x => x.id == req.id);
            if (g == null || g.player.id != s.Player.ID && farm.Owner != s.Player) return Fail(new DeleteFarmGuestbook.Result(), "You cannot delete this.");
            farm.Guestbook.Remove(g);
            return new DeleteFarmGuestbook.Result { status = Status.Success };
        }

        /// <summary>My farm's introduction, sent with its field.</summary>
        object ChangeFarmIntroduction(Session s, ChangeFarmIntroduction req)
        {
            RoomState farm = S.FarmOf(s.Player);
            farm.Introduction = req.text;
            PushRoom(farm, new FieldUpdated { field = farm.Field() });
            return new ChangeFarmIntroduction.Result { status = Status.Success };
        }

        /// <summary>A collecting object at the foot of the farm a player comes onto (the game gives it the unit id long.MaxValue).</summary>
        void SpawnCollectingObject(PlayerState p)
        {
            TFieldData d = p.Room.Data;
            if (d == null) return;
            p.Collecting = true;
            p.Edge.Push(new SpawnCollectingObject { unit = new TUnit { dataID = State.CollectingObject, touchable = true, posX = State.Rng.Next(d.maxWidth) * 32 + 16, posY = State.Rng.Next(3) * 32 + 16 } });
        }

        /// <summary>Touching the collecting object (the game gives it the id long.MaxValue) collects it for the
        /// collecting event, and it goes. The handler of UnitTouched asks this first.</summary>
        bool Collect(Session s, long targetID)
        {
            if (targetID != long.MaxValue || s.Player?.Collecting != true) return false;
            s.Player.Collecting = false;
            s.Player.Collected++;
            s.Push(new UnitLeft { unitID = long.MaxValue });
            return true;
        }
    }
}
