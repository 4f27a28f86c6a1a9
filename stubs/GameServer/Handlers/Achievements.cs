// Stand-in for the game server (world and edge): world-server handlers for the achievements (Scene_Achievement):
// the player's progress in each achievement of the game's Data/Achievements.xml, and its reward, once.
// One method per request type; see Handlers.cs for the shape.
using System;
using System.Linq;
using System.Xml.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        const int Doing = 0, Completed = 100, GotReward = 101;   // TAchievement.state (ResourceAchievement.State)

        /// <summary>Every achievement with the player's count of its event (DAILY ones: today's) and its state.</summary>
        object GetAchievements(Session s, GetAchievements req)
        {
            var result = new GetAchievements.Result();
            result.achievements.AddRange(GameFiles.Load("Achievements").Elements("Achievement").Select(e => Achievement(s.Player, e)));
            return result;
        }

        TAchievement Achievement(PlayerState p, XElement e)
        {
            var a = new TAchievement { id = (long)e.Attribute("ID"), type = (string)e.Element("Type") };
            XElement complete = e.Element("Complete");
            string ev = (string)complete?.Attribute("Event");
            long goal = (long?)complete?.Attribute("Param1") ?? 0;
            bool daily = a.type == "DAILY";
            // the player asking has logged in today; a WebURL achievement is done by visiting the page (the reward button)
            a.param1 = e.Element("WebURL") != null ? goal : Math.Min(goal, ev == "Login" ? 1 : ev == null ? 0 : p.Count(ev, daily));
            bool taken = p.RewardsTaken.TryGetValue(a.id, out DateTime day) && (!daily || day == DateTime.Today);
            a.state = taken ? GotReward : a.param1 >= goal ? Completed : Doing;
            return a;
        }

        /// <summary>The reward of a completed achievement whose reward the player has not taken (DAILY: today).</summary>
        object GetAchievementReward(Session s, GetAchievementReward req)
        {
            var result = new GetAchievementReward.Result();
            XElement e = GameFiles.ByID("Achievements", req.achievementID);
            if (e == null) return Fail(result, "There is no such achievement.");
            TAchievement a = Achievement(s.Player, e);
            if (a.state == GotReward) return Fail(result, "You have already taken this reward.");
            if (a.state != Completed) return Fail(result, "This achievement is not completed yet.");
            s.Player.RewardsTaken[a.id] = DateTime.Today;
            XElement r = e.Element("Reward");
            S.GiveReward(s.Player, State.Coins, (int?)r?.Attribute("GameMoney") ?? 0, 0);
            S.GiveReward(s.Player, State.Rubies, (int?)r?.Attribute("CashMoney") ?? 0, 0);
            S.GiveReward(s.Player, (long?)r?.Attribute("ItemID") ?? 0, (int?)r?.Attribute("ItemCount") ?? 0, (int?)r?.Attribute("ItemDays") ?? 0);
            S.PushTo(s.Player, new PlayerUpdated { player = s.Player.Player });
            return result;
        }
    }
}
