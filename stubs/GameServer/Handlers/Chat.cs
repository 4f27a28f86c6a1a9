// Stand-in for the game server (edge): a room's chat (Say relayed to the room, ClearChat as a unit enters a field),
// skills (UseSkill: cooldown = the skill's cast time), attacks (UnitAttacked: the skill's Damage off the target's
// hp, dead at 0: a player's unit killed is the attacker's kill in the round), touches of units and map objects
// (UnitTouched answers with the touched unit; at a map object the unit's functions are its FRONT_ROOM skills and
// the SELECT_PLAYER ones, used on a player of the room whom the skill's flags allow), and
// repairs (a cast at a TOUCH_AFTER_CASTING unit: RepairStateUpdated).
using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        const uint White = 0xFFFFFF;

        /// <summary>A chat line (or an emoticon's text) to the room's players, the speaker too, as the speaker's.</summary>
        object Say(Session s, Say req)
        {
            PlayerState p = s.Player;
            if (p?.Unit == null || p.Edge != s || string.IsNullOrWhiteSpace(req.text)) return null;
            TPlayerPublic pub = p.Player.@public;
            PushRoom(p.Room, new Say
            {
                playerID = p.ID, playerName = pub.name, unitID = p.Unit.id, text = req.text,
                color = (int)(pub.nameColor != 0 ? pub.nameColor : White), bubbleColor = (int)White,
            });
            return null;
        }

        /// <summary>A skill of Data/Skills.xml, by a live unit, not cooling down (a unit's skill cools down for its cast
        /// time); a FRONT_ROOM skill only at a map object. Answers the unit's functions.</summary>
        object UseSkill(Session s, UseSkill req)
        {
            PlayerState p = s.Player;
            TUnit u = p?.Unit;
            XElement sk = GameFiles.ByID("Skills", req.skillID);
            TSkill t = u?.equipSkills.FirstOrDefault(x => x.dataID == req.skillID);
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            if (u == null || sk == null || u.dead || t?.cooltimeAt > now || ((string)sk.Element("TargetType") == "FRONT_ROOM" && p.MapObject == null)
                || ((string)sk.Element("TargetType") == "SELECT_PLAYER" && !MayPick(sk, p, req.targetID)))
                return Functions(p, Status.Failed);
            if (t != null) t.cooltimeAt = now + (long)(((float?)sk.Element("CastTime") ?? 0f) * 1000);
            if (req.targetID != 0) GameServer.Log($"{s.Server}: {p.Player.@public.name} uses skill {req.skillID} on #{req.targetID}");
            return Functions(p, Status.Success);
        }

        /// <summary>Whether a SELECT_PLAYER skill may pick a player, as Popup_SelectPlayer offers them: one of the room, me
        /// only with IncludeMe, and a dead one with IncludeDeads or OnlyDeads (then only a dead one).</summary>
        static bool MayPick(XElement sk, PlayerState p, long targetID)
        {
            TPlayer t = p.Room.Info.players.FirstOrDefault(x => x.id == targetID);
            bool dead = t?.game?.dead == true;
            return t != null && ((bool?)sk.Element("IncludeMe") == true || t.id != p.ID)
                && ((bool?)sk.Element("OnlyDeads") == true ? dead : (bool?)sk.Element("IncludeDeads") == true || !dead);
        }

        /// <summary>The skills of a unit's functions panel: the FRONT_ROOM and SELECT_PLAYER ones while it stands at a map object.</summary>
        static UseSkillResult Functions(PlayerState p, int status)
        {
            var r = new UseSkillResult { status = status };
            if (p?.MapObject != null)
                r.visibleSkills.AddRange(GameFiles.Load("Skills").Elements().Where(e => (string)e.Element("TargetType") is "FRONT_ROOM" or "SELECT_PLAYER").Select(e => (long)e.Attribute("ID")));
            return r;
        }

        /// <summary>A unit hit by my skill: the skill's Damage off its hp, told to the room; at 0 hp it is dead, and a
        /// player's unit is dead in the round's game and my kill there.</summary>
        object UnitAttacked(Session s, UnitAttacked req)
        {
            PlayerState p = s.Player;
            TUnit target = p?.Unit == null || p.Unit.dead ? null : p.Room.FindUnit(req.targetID);
            XElement sk = GameFiles.ByID("Skills", req.skillID);
            if (target == null || target.dead || sk == null) return null;
            int damage = Math.Min(target.hp, (int?)sk.Element("Damage") ?? 0);
            target.hp -= damage;
            PushRoom(p.Room, new UnitAttacked { targetID = target.id, skillID = req.skillID, damage = damage, posX = req.posX, posY = req.posY });
            if (target.hp == 0)
            {
                target.dead = true;
                PushRoom(p.Room, new UnitUpdated { unit = target });
                if (p.Room.Info.players.FirstOrDefault(x => x.id == target.playerID) is TPlayer killed)
                {
                    killed.game.dead = true;
                    p.Room.Info.players.First(x => x.id == p.ID).game.kills++;
                    PushRoom(p.Room, new RoomUpdated { room = p.Room.Info });
                }
            }
            return null;
        }

        object UnitTouched(Session s, UnitTouched req)
        {
            if (Collect(s, req.targetID)) return null;
            TUnit target = s.Player?.Room?.FindUnit(req.targetID);
            if (target == null) return null;
            s.Player.TouchedUnitID = target.id;
            s.Push(new UnitUpdated { unit = target });
            return null;
        }

        object UnitUntouched(Session s, UnitUntouched req)
        {
            if (s.Player?.TouchedUnitID == req.targetID) s.Player.TouchedUnitID = 0;
            if (s.Player?.RepairUnitID == req.targetID) EndRepair(s.Player);
            return null;
        }

        /// <summary>A cast of <paramref name="ms"/> at the room's nearest TOUCH_AFTER_CASTING unit (UnitMove command 1):
        /// the repair panel shows it filling in that time, and hides when it is done.</summary>
        void Repair(PlayerState p, long ms)
        {
            TUnit unit = p.Room.Units.Where(u => GameFiles.ByID("Units", u.dataID).Elements("Tag").Any(t => t.Value == "TOUCH_AFTER_CASTING"))
                .OrderBy(u => Math.Abs(u.posX - p.Unit.posX) + Math.Abs(u.posY - p.Unit.posY)).FirstOrDefault();
            if (unit == null) return;
            EndRepair(p);
            p.RepairUnitID = unit.id;
            p.Edge.Push(new RepairStateUpdated { show = true, speed = 1000f / ms, unitID = unit.dataID });
            Timer timer = null;
            timer = p.RepairTimer = new Timer(_ => { lock (S.Lock) if (p.RepairTimer == timer) EndRepair(p); }, null, ms, Timeout.Infinite);
        }

        void EndRepair(PlayerState p)
        {
            if (p.RepairUnitID == 0) return;
            p.RepairTimer.Dispose();
            (p.RepairUnitID, p.RepairTimer) = (0, null);
            p.Edge?.Push(new RepairStateUpdated { show = false });
        }

        object MapObjectTouched(Session s, MapObjectTouched req)
        {
            if (s.Player?.Unit == null) return null;
            s.Player.MapObject = req.name;
            s.Push(Functions(s.Player, Status.Success));
            return null;
        }

        object MapObjectDetouched(Session s, MapObjectDetouched req)
        {
            if (s.Player == null || s.Player.MapObject != req.name) return null;
            s.Player.MapObject = null;
            s.Push(Functions(s.Player, Status.Success));
            return null;
        }
    }
}
