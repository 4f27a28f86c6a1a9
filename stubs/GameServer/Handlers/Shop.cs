// Stand-in for the game server (world and edge): world-server handlers for the shop (buy, use, name and clan
// name changes, megaphones), the lobby's check-in and login notice. Prices, rewards and what an item is come
// from the game's Items.xml and GameData.xml. See Handlers.cs for the shape.
using System;
using System.Linq;
using System.Xml.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        const long Megaphone = 2101, SpecialMegaphone = 2102;   // Items.xml

        /// <summary>Buys purchase option untilAtType of an item: coins (priceType 0) or rubies (1); real money (2)
        /// is refused, as nothing passes a purchase check here.</summary>
        object BuyItem(Session s, BuyItem req)
        {
            XElement item = GameFiles.ByID("Items", req.itemID);
            if (item == null) return Fail(new BuyItemResult(), "No such item.");
            if (req.priceType == 2) return Fail(new BuyItemResult(), "The purchase could not be verified.");
            if ((string)item.Element("Type") == "MAP_SIZE") return BuyMapSize(s.Player);
            string error = Pay(s.Player, item, req.untilAtType, req.priceType);
            if (error != null) return Fail(new BuyItemResult(), error);
            XElement price = item.Elements("Price").ElementAt(req.untilAtType);
            int days = (int?)price.Attribute("Days") ?? 0, count = (int?)price.Attribute("Count") ?? 0;
            string type = (string)item.Element("Type");
            if (type == "GAME_MONEY") s.Player.Player.@private.gameMoney += (int)item.Element("GameMoney");
            else if (type == "GATCHA") Gacha(s, req.itemID, count);
            else S.GiveItem(s.Player, req.itemID, days, count);
            s.Player.CountEvent("BuyItem");
            return Updated(s.Player);
        }

        /// <summary>Takes the price of purchase option <paramref name="option"/> of an item: coins for priceType 0,
        /// rubies for 1, and an option with one currency only in that one. Null, or why not.</summary>
        static string Pay(PlayerState ps, XElement item, int option, int priceType)
        {
            XElement price = item.Elements("Price").ElementAtOrDefault(option);
            int coins = (int?)price?.Attribute("Price") ?? 0, rubies = (int?)price?.Attribute("CashPrice") ?? 0;
            if (coins <= 0 && rubies <= 0) return "This item is not for sale.";
            TPlayerPrivate p = ps.Player.@private;
            if (rubies > 0 && (priceType == 1 || coins <= 0))
            {
                if (p.cashMoney < rubies) return "Not enough rubies.";
                p.cashMoney -= rubies;
            }
            else
            {
                if (p.gameMoney < coins) return "Not enough coins.";
                p.gameMoney -= coins;
            }
            return null;
        }

        /// <summary>A lucky box: <paramref name="draws"/> items drawn from the GameData pack of the box's ID, shown
        /// with GotGachaItems.</summary>
        void Gacha(Session s, long boxID, int draws)
        {
            var pack = GameFiles.Load("GameData").Elements("Pack").First(p => (long)p.Attribute("ID") == boxID).Elements("Item").ToList();
            var got = new GotGachaItems { continuousItemID = boxID };
            for (int i = 0; i < draws; i++)
            {
                XElement e = pack[Random.Shared.Next(pack.Count)];
                int days = (int?)e.Attribute("Days") ?? 0, count = (int?)e.Attribute("Count") ?? 0;
                got.items.Add(S.GiveItem(s.Player, (long)e.Attribute("ID"), days, count));
                got.itemDays.Add(days > 0 ? days : -1);
                got.itemLife.Add(count);
            }
            s.Push(got);
        }

        /// <summary>Pushes the player's new state to each of the player's world connections; the purchase answer.</summary>
        BuyItemResult Updated(PlayerState ps)
        {
            S.PushTo(ps, new PlayerUpdated { player = ps.Player });
            return new BuyItemResult { status = Status.Success, player = ps.Player };
        }

        /// <summary>Equips an item the player has, in the slot of its type; a pet item (one of its count) gives the
        /// equipped pet its EXP (Items.xml), a level at the pet's maxEXP.</summary>
        object UseItem(Session s, UseItem req)
        {
            TPlayer p = s.Player.Player;
            TItem t = p.@private.items.FirstOrDefault(i => i.id == req.itemID);
            XElement item = t == null ? null : GameFiles.ByID("Items", t.dataID);
            if (item == null) return Fail(new UseItemResult(), "You do not have this item.");
            long unit = (long?)item.Element("UnitID") ?? 0;
            switch ((string)item.Element("Type"))
            {
                case "AVATAR" when item.Elements("Tag").Any(e => e.Value == "MAD"): p.@public.madAvatar = t; break;
                case "AVATAR": p.@public.avatar = t; p.@public.avatarUnitID = p.@private.unitDataID = unit; break;
                case "PET": p.@public.pet = t; p.@public.petUnitID = unit; p.@private.petDataID = t.dataID; break;
                case "NAMETAG": p.@public.nameTag = t; p.@public.nameTagID = t.dataID; break;
                case "AVATAR_TRAIL": p.@public.avatarTrail = t; break;
                case "PET_ITEM" when p.@public.pet == null: return Fail(new UseItemResult(), "You have no pet to use it on.");
                case "PET_ITEM":
                    TItem pet = p.@public.pet;
                    if (--t.count == 0) p.@private.items.Remove(t);   // used up: no longer owned
                    pet.exp += (int)item.Element("EXP");
                    if (pet.exp >= pet.maxEXP) { pet.level++; pet.exp -= pet.maxEXP; }
                    break;
                default: return Fail(new UseItemResult(), "This item cannot be used here.");
            }
            Updated(s.Player);
            return new UseItemResult { status = Status.Success };
        }

        /// <summary>The player as the server has it.</summary>
        object UpdatePlayer(Session s, UpdatePlayer req) => new PlayerUpdated { player = s.Player.Player };

        object BuyChangeName(Session s, BuyChangeName req) =>
            S.Players.Values.Any(x => x.Player.@public.name == req.name) ? Fail(new BuyItemResult(), "That name is already taken.")
            : Change(s, req.itemID, false, p => p.name = req.name);

        object BuyChangeNameColor(Session s, BuyChangeNameColor req) => Change(s, req.itemID, false, p => p.nameColor = req.color);

        object BuyChangeClanName(Session s, BuyChangeClanName req) => Change(s, req.itemID, true, p => p.clanName = req.name);

        object BuyChangeClanNameColor(Session s, BuyChangeClanNameColor req) => Change(s, req.itemID, true, p => p.clanNameColor = req.color);

        /// <summary>Buys a name item and applies it to the player, or for a clan item to every member of the
        /// player's clan (a player without a clan is refused).</summary>
        object Change(Session s, long itemID, bool clan, Action<TPlayerPublic> change)
        {
            XElement item = GameFiles.ByID("Items", itemID);
            string clanName = s.Player.Player.@public.clanName;
            if (item == null) return Fail(new BuyItemResult(), "No such item.");
            if (clan && string.IsNullOrEmpty(clanName)) return Fail(new BuyItemResult(), "You are not in a clan.");
            string error = Pay(s.Player, item, 0, 0);
            if (error != null) return Fail(new BuyItemResult(), error);
            foreach (PlayerState m in clan ? S.Players.Values.Where(x => x.Player.@public.clanName == clanName).ToList() : new() { s.Player })
            {
                change(m.Player.@public);
                if (m != s.Player) Updated(m);
            }
            return Updated(s.Player);
        }

        /// <summary>A megaphone: its price, then its text to every world connection; a special one is coloured and
        /// also shown as every lobby's centre label.</summary>
        object BuyMegaphone(Session s, BuyMegaphone req)
        {
            string error = Pay(s.Player, GameFiles.ByID("Items", req.special ? SpecialMegaphone : Megaphone), 0, req.special ? 1 : 0);
            if (error != null) return Fail(new BuyItemResult(), error);
            string text = s.Player.Player.@public.name + ": " + req.text;
            Broadcast(ServerKind.World, new GotMegaphone { text = text, color = req.color });
            if (req.special) Broadcast(ServerKind.World, new SendCenterLabel { text = text });
            return Updated(s.Player);
        }

        /// <summary>The daily check-in: once a day its coins (GameData Checkin), told with an Alert.</summary>
        object ShowEventPopup(Session s, ShowEventPopup req)
        {
            PlayerState ps = s.Player;
            long today = State.Now / 86400;
            string text = "You have already checked in today. Come back tomorrow!";
            if (ps.CheckinDay != today)
            {
                int coins = int.Parse(GameFiles.Dict("Checkin", "GameMoney"));
                ps.CheckinDay = today;
                ps.Player.@private.gameMoney += coins;
                text = $"Check-in day {++ps.Checkins}: you got {coins:n0} coins!";
                Updated(ps);
            }
            s.Push(new Alert { type = 0, text = text });
            return new ShowEventPopup.Result();
        }

        /// <summary>The notice shown at log-in.</summary>
        void Notice(LoginResult r)
        {
            r.noticeText = $"Welcome, {r.player.@public.name}! Players online: {S.ConnectedPlayers}.";
            r.noticeButtonText = "Visit the cafe";
            r.noticeButtonURL = "http://game.example/cafe";
        }
    }
}
