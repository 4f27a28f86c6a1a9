// Stand-in for the game server (world and edge): world-server handlers for clans (Scene_Clan and its tabs): my clan,
// create, description and notice, invite, give, destroy, leave, the clan chat, clan features and the push toggle.
// One method per request type; see Handlers.cs for the shape.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        const int ClanMaster = 1000, ClanSubMaster = 800;   // the game's ClanRole
        const string ClanNotAllowed = "You cannot do that in your clan.";

        static long ClanNow => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        int ClanRoleOf(PlayerState p) =>
            p.Clan == null ? 0 : p.Clan.Info.masterID == p.ID ? ClanMaster : p.Clan.Info.subMasterID == p.ID ? ClanSubMaster : -1;

        IEnumerable<Session> ClanSessions(ClanState c) =>
            S.Sessions.Where(o => o.Server == ServerKind.World && o.Player != null && o.Player.Clan == c).ToArray();

        /// <summary>The clan as sent: its members (their public part) and its features with their cool-downs.</summary>
        TClan ClanInfo(ClanState c)
        {
            if (c == null) return null;
            c.Info.players.Clear();
            c.Info.players.AddRange(c.Members.Select(id => S.Players[id].Player).Select(p => new TPlayer { id = p.id, @public = p.@public }));
            c.Info.features.Clear();
            foreach (var f in GameFiles.Load("GameData").Elements("Dict").Where(d => ((string)d.Attribute("Key")).StartsWith("ClanFeature_")))
            {
                string key = (string)f.Attribute("Key");
                long id = long.Parse(key.Substring("ClanFeature_".Length));
                c.Info.features.Add(new TClanFeature
                {
                    id = id, category = int.Parse(GameFiles.Dict(key, "Category")), enabled = true,
                    name = string.Format(CultureInfo.InvariantCulture, "{0} ({1:N0} coins)", GameFiles.Dict(key, "Name"), int.Parse(GameFiles.Dict(key, "Price"))),
                    nextAvailableAt = c.NextAvailableAt.GetValueOrDefault(id),
                });
            }
            return c.Info;
        }

        /// <summary>The clan chat with its messages and members (their last message read).</summary>
        TChat ClanChat(ClanState c)
        {
            TChatMessage last = c.Messages.LastOrDefault();
            var chat = new TChat { id = c.Info.chatID, type = 1, state = 1, lastMessageID = last?.id ?? 0, lastMessage = last?.text ?? "", updatedAt = last?.createdAt ?? c.Info.createdAt };
            chat.messages.AddRange(c.Messages);
            chat.users.AddRange(c.Members.Select(id => new TChatUser { id = id, name = S.Players[id].Player.@public.name, readID = c.ReadID.GetValueOrDefault(id) }));
            return chat;
        }

        /// <summary>Tells a player's game its changed player (money, clan name).</summary>
        void ClanPlayerUpdated(PlayerState p)
        {
            foreach (Session o in S.Sessions.ToArray())
                if (o.Server == ServerKind.World && o.Player == p) o.Push(new PlayerUpdated { player = p.Player });
        }

        void ClanJoined(PlayerState p, ClanState c)
        {
            c.Members.Add(p.ID);
            p.Clan = c;
            p.Player.@public.clanName = c.Info.name;
            p.Player.@public.clanNameColor = c.Info.nameColor;
            ClanPlayerUpdated(p);
        }

        void ClanLeft(PlayerState p)
        {
            ClanState c = p.Clan;
            c.Members.Remove(p.ID);
            c.ReadID.Remove(p.ID);
            c.Active.Remove(p.ID);
            if (c.Info.subMasterID == p.ID) c.Info.subMasterID = 0;
            p.Clan = null;
            p.Player.@public.clanName = "";
            p.Player.@public.clanNameColor = 0;
            ClanPlayerUpdated(p);
        }

        object GetClan(Session s, GetClan req) => new GetClanResult { clan = ClanInfo(s.Player.Clan), pushEnabled = s.Player.ClanPush };

        /// <summary>A new clan with me as its master, for the price in GameData.xml Clan/CreatePrice.</summary>
        object CreateClan(Session s, CreateClan req)
        {
            PlayerState p = s.Player;
            int price = int.Parse(GameFiles.Dict("Clan", "CreatePrice"));
            if (p.Clan != null) return Fail(new CreateClanResult(), "You are already in a clan.");
            if (p.Player.@private.gameMoney < price) return Fail(new CreateClanResult(), "Not enough coins.");
            p.Player.@private.gameMoney -= price;
            ClanState c = S.NewClan(req.name.Trim(), ClanNow);
            c.Info.masterID = p.ID;
            ClanJoined(p, c);
            GameServer.Log($"World: {p.Player.@public.name} created clan {c.Info.name} (#{c.Info.id})");
            return new CreateClanResult { status = Status.Success };
        }

        object ChangeClanDesc(Session s, ChangeClanDesc req)
        {
            if (ClanRoleOf(s.Player) < ClanSubMaster) return Fail(new ChangeClanDescResult(), ClanNotAllowed);
            s.Player.Clan.Info.desc = req.text;
            return new ChangeClanDescResult { status = Status.Success };
        }

        object ChangeClanNotice(Session s, ChangeClanNotice req)
        {
            if (ClanRoleOf(s.Player) < ClanSubMaster) return Fail(new ChangeClanNoticeResult(), ClanNotAllowed);
            s.Player.Clan.Info.notice = req.text;
            return new ChangeClanNoticeResult { status = Status.Success };
        }

        /// <summary>The player of that name joins my clan; the first to join while there is no sub-master becomes it.</summary>
        object InviteClan(Session s, InviteClan req)
        {
            ClanState c = s.Player.Clan;
            PlayerState to = S.Players.Values.FirstOrDefault(x => x.Player.@public.name == req.name.Trim());
            if (ClanRoleOf(s.Player) < ClanSubMaster) return Fail(new InviteClanResult(), ClanNotAllowed);
            if (to == null) return Fail(new InviteClanResult(), $"There is no player named {req.name}.");
            if (to.Clan != null) return Fail(new InviteClanResult(), $"{req.name} is already in a clan.");
            if (c.Members.Count >= c.Info.maxPlayers) return Fail(new InviteClanResult(), "The clan is full.");
            if (c.Info.subMasterID == 0) c.Info.subMasterID = to.ID;
            ClanJoined(to, c);
            return new InviteClanResult { status = Status.Success, message = $"{req.name} joined the clan." };
        }

        /// <summary>The master hands the clan over to the sub-master, who becomes the master (and the master the sub-master).</summary>
        object GiveClan(Session s, GiveClan req)
        {
            ClanState c = s.Player.Clan;
            if (ClanRoleOf(s.Player) != ClanMaster) return Fail(new GiveClan.Result(), ClanNotAllowed);
            if (c.Info.subMasterID == 0) return Fail(new GiveClan.Result(), "The clan has no sub-master.");
            (c.Info.masterID, c.Info.subMasterID) = (c.Info.subMasterID, c.Info.masterID);
            return new GiveClan.Result { status = Status.Success, message = $"{S.Players[c.Info.masterID].Player.@public.name} is now the master." };
        }

        object DestroyClan(Session s, DestroyClan req)
        {
            ClanState c = s.Player.Clan;
            if (ClanRoleOf(s.Player) != ClanMaster) return Fail(new DestroyClan.Result(), ClanNotAllowed);
            foreach (long id in c.Members.ToArray()) ClanLeft(S.Players[id]);
            S.Clans.Remove(c);
            return new DestroyClan.Result { status = Status.Success, message = $"The clan {c.Info.name} is disbanded." };
        }

        object LeaveClan(Session s, LeaveClan req)
        {
            int role = ClanRoleOf(s.Player);
            if (role == 0 || role == ClanMaster) return Fail(new LeaveClanResult(), ClanNotAllowed);
            string name = s.Player.Clan.Info.name;
            ClanLeft(s.Player);
            return new LeaveClanResult { status = Status.Success, message = $"You left the clan {name}." };
        }

        object ToggleClanPush(Session s, ToggleClanPush req)
        {
            s.Player.ClanPush = req.pushEnabled;
            return null;
        }

        /// <summary>Joins my clan's chat: the answer, and the same as a push (Scene_Clan_Tab_Chats takes the chat from the push).</summary>
        object JoinChat(Session s, JoinChat req)
        {
            ClanState c = s.Player.Clan;
            if (c == null || c.Info.chatID != req.chatID) return Fail(new JoinChat.Result(), "You are not in this chat.");
            var result = new JoinChat.Result { status = Status.Success, chat = ClanChat(c) };
            s.Push(result);
            return result;
        }

        /// <summary>The chat is on screen (everything in it is read) or not.</summary>
        object ChatActive(Session s, ChatActive req)
        {
            ClanState c = s.Player.Clan;
            if (c == null || c.Info.chatID != req.chatID) return null;
            if (!req.active) c.Active.Remove(s.Player.ID);
            else if (c.Active.Add(s.Player.ID)) c.ReadID[s.Player.ID] = c.Messages.LastOrDefault()?.id ?? 0;
            return null;
        }

        object LeaveChat(Session s, LeaveChat req)
        {
            s.Player.Clan?.Active.Remove(s.Player.ID);
            return null;
        }

        /// <summary>A message to my clan's chat, pushed to the clan's other members online.</summary>
        object ChatWrite(Session s, ChatWrite req)
        {
            ClanState c = s.Player.Clan;
            if (c == null || c.Info.chatID != req.chatID) return new ChatWrite.Result { message = "You are not in this chat." };
            var m = new TChatMessage
            {
                id = c.Messages.Count + 1, senderID = s.Player.ID, senderName = s.Player.Player.@public.name,
                text = req.message?.text ?? "", createdAt = ClanNow,
            };
            c.Messages.Add(m);
            foreach (long id in c.Active.Append(s.Player.ID)) c.ReadID[id] = m.id;
            foreach (Session o in ClanSessions(c))
                if (o.Player != s.Player) o.Push(new ChatWrite { chatClanID = c.Info.id, chatID = c.Info.chatID, message = m });
            return new ChatWrite.Result { chat = ClanChat(c) };
        }

        /// <summary>A clan feature (GameData.xml ClanFeature_id): the member pays its price, the clan waits its cool-down.</summary>
        object DoClanFeature(Session s, DoClanFeature req)
        {
            ClanState c = s.Player.Clan;
            string key = "ClanFeature_" + req.id, price = GameFiles.Dict(key, "Price");
            if (c == null || price == null) return Fail(new DoClanFeatureResult(), ClanNotAllowed);
            if (c.NextAvailableAt.GetValueOrDefault(req.id) > ClanNow) return Fail(new DoClanFeatureResult(), "Not available yet.");
            if (s.Player.Player.@private.gameMoney < int.Parse(price)) return Fail(new DoClanFeatureResult(), "Not enough coins.");
            s.Player.Player.@private.gameMoney -= int.Parse(price);
            c.NextAvailableAt[req.id] = ClanNow + int.Parse(GameFiles.Dict(key, "CoolDown"));
            ClanPlayerUpdated(s.Player);
            var label = new SendCenterLabel { text = string.Format(GameFiles.Dict(key, "CenterLabel"), s.Player.Player.@public.name) };
            foreach (Session o in ClanSessions(c)) o.Push(label);
            return new DoClanFeatureResult { status = Status.Success };
        }
    }
}
