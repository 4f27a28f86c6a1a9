// Stand-in for the game server (world and edge): world-server handlers for the lobby's popups: bingo (board,
// rewards and costs from Data/GameData.xml, paid with the player's bingo points), coin supply, collecting event,
// pocket money, player info and friends. One method per request type; see Handlers.cs for the shape.
using System;
using System.Collections.Generic;
using System.Linq;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        const int BingoNumbers = 50;   // a board holds 25 of the numbers 1..50; a draw can miss it

        // ---- bingo

        static int BingoPoints(string action) => (int)State.DictLong("Bingo_Points", action);

        /// <summary>The player's board; a new one (with one free change of each kind) when its time is over.</summary>
        TBingo Bingo(PlayerState p)
        {
            if (p.Bingo == null || p.Bingo.nextInitializationTimeAt <= State.Now * 1000)
                p.Bingo = NewBingo((State.Now + State.DictLong("Bingo", "ResetHours") * 3600) * 1000, true);
            return p.Bingo;
        }

        static TBingo NewBingo(long until, bool free)
        {
            var b = new TBingo { nextInitializationTimeAt = until, freeChangeBingoBoard = free, freeChangeFinalRewardItem = free };
            b.numbers.AddRange(Enumerable.Range(1, BingoNumbers).OrderBy(_ => State.Rng.Next()).Take(25));
            b.opens.AddRange(new bool[25]);
            foreach (var (id, count, days) in State.Pack(State.DictLong("Bingo", "RewardPack")))
            {
                b.rewards.Add(id); b.rewardCounts.Add(count); b.rewardDays.Add(days); b.rewardGrades.Add(0);
            }
            ChangeFinalReward(b);
            return b;
        }

        static void ChangeFinalReward(TBingo b)
        {
            var choices = State.Pack(State.DictLong("Bingo", "FinalRewardPack")).Where(x => x.id != b.finalReward).ToList();
            var (id, count, days) = choices[State.Rng.Next(choices.Count)];
            b.finalReward = id; b.finalRewardCount = count; b.finalRewardDay = days; b.finalRewardGrade = 0;
        }

        /// <summary>The cells of line i: rows 0-4, columns 5-9, diagonals 10 and 11 (as Popup_Bingo draws them).</summary>
        static int[] BingoLine(int i) =>
            Enumerable.Range(0, 5).Select(k => i < 5 ? i * 5 + k : i < 10 ? k * 5 + (i - 5) : i == 10 ? k * 6 : (k + 1) * 4).ToArray();

        object GetBingo(Session s, GetBingo req) =>
            new GetBingo.Result { bingoPoints = s.Player.Player.@private.bingoPoints, tbingo = Bingo(s.Player) };

        /// <summary>Draws a number (isCorrect: one of the board's closed numbers, for more points); a completed line
        /// gives its reward, a full board the final reward.</summary>
        object BuyBingo(Session s, BuyBingo req)
        {
            var result = new BuyBingo.Result { pickedIndex = -1 };
            TPlayerPrivate pr = s.Player.Player.@private;
            TBingo b = Bingo(s.Player);
            int cost = BingoPoints(req.isCorrect ? "CorrectOpen" : "Do");
            List<int> closed = Enumerable.Range(0, 25).Where(i => !b.opens[i]).ToList();
            if (closed.Count == 0) return Fail(result, "The board is complete.");
            if (pr.bingoPoints < cost) return Fail(result, "Not enough bingo points.");
            pr.bingoPoints -= cost;
            List<int> draw = req.isCorrect ? closed.Select(i => b.numbers[i]).ToList()
                : Enumerable.Range(1, BingoNumbers).Where(n => b.numbers.IndexOf(n) is int i && (i < 0 || !b.opens[i])).ToList();
            result.pickedNumber = draw[State.Rng.Next(draw.Count)];
            result.pickedIndex = b.numbers.IndexOf(result.pickedNumber);
            if (result.pickedIndex >= 0)
            {
                b.opens[result.pickedIndex] = true;
                for (int line = 0; line < 12; line++)
                    if (BingoLine(line).Contains(result.pickedIndex) && BingoLine(line).All(i => b.opens[i]))
                        S.GiveReward(s.Player, b.rewards[line], b.rewardCounts[line], b.rewardDays[line]);
                if (closed.Count == 1) S.GiveReward(s.Player, b.finalReward, b.finalRewardCount, b.finalRewardDay);
            }
            result.bingoPoints = pr.bingoPoints;
            S.PushTo(s.Player, new PlayerUpdated { player = s.Player.Player });
            return result;
        }

        bool PayBingoPoints(PlayerState p, bool free, string action)
        {
            if (free) return true;
            if (p.Player.@private.bingoPoints < BingoPoints(action)) return false;
            p.Player.@private.bingoPoints -= BingoPoints(action);
            return true;
        }

        object ChangeBingoFinalReward(Session s, ChangeBingoFinalReward req)
        {
            var result = new ChangeBingoFinalReward.Result();
            TBingo b = Bingo(s.Player);
            if (!PayBingoPoints(s.Player, b.freeChangeFinalRewardItem, "ChangeFinalReward")) return Fail(result, "Not enough bingo points.");
            b.freeChangeFinalRewardItem = false;
            ChangeFinalReward(b);
            result.bingoPoints = s.Player.Player.@private.bingoPoints;
            result.finalRewardItemID = b.finalReward; result.finalRewardItemCount = b.finalRewardCount;
            result.finalRewardItemDay = b.finalRewardDay; result.finalRewardItemGrade = b.finalRewardGrade;
            return result;
        }

        /// <summary>A new board for the rest of this board's time.</summary>
        object ChangeBingoBoard(Session s, ChangeBingoBoard req)
        {
            var result = new ChangeBingoBoard.Result();
            TBingo b = Bingo(s.Player);
            if (!PayBingoPoints(s.Player, b.freeChangeBingoBoard, "ChangeBoard")) return Fail(result, "Not enough bingo points.");
            s.Player.Bingo = NewBingo(b.nextInitializationTimeAt, false);
            s.Player.Bingo.freeChangeFinalRewardItem = b.freeChangeFinalRewardItem;
            result.bingoPoints = s.Player.Player.@private.bingoPoints;
            result.tbingo = s.Player.Bingo;
            return result;
        }

        /// <summary>A new board now, for rubies by the minutes left (GameData Bingo_ResetTimeRuby, as Popup_Bingo shows).</summary>
        object ClearNextInitializationTime(Session s, ClearNextInitializationTime req)
        {
            var result = new ClearNextInitializationTime.Result();
            TPlayerPrivate pr = s.Player.Player.@private;
            long leftMin = (Bingo(s.Player).nextInitializationTimeAt / 1000 - State.Now) / 60;
            int rubies = GameFiles.Load("GameData").Elements("Dict").First(d => (string)d.Attribute("Key") == "Bingo_ResetTimeRuby").Elements("Entry")
                .Select(e => (key: (int)e.Attribute("Key"), value: (int)e.Attribute("Value"))).OrderByDescending(x => x.value)
                .FirstOrDefault(x => leftMin > x.key).value;
            if (pr.cashMoney < rubies) return Fail(result, "Not enough rubies.");
            pr.cashMoney -= rubies;
            s.Player.Bingo = null;
            result.tbingo = Bingo(s.Player);
            result.bingoPoints = pr.bingoPoints;
            S.PushTo(s.Player, new PlayerUpdated { player = s.Player.Player });
            return result;
        }

        // ---- coin supply: coins pile up by the minute up to a maximum; collected coins fill the gift gauge

        GetCoinSupplyInfo.Result CoinSupply(PlayerState p)
        {
            long max = State.DictLong("CoinSupply", "MaxCoinMoney");
            long coins = p.CoinSupplyAt == 0 ? max : Math.Min(max, (State.Now - p.CoinSupplyAt) / 60 * State.DictLong("CoinSupply", "CoinsPerMinute"));
            TPlayerPrivate pr = p.Player.@private;
            pr.coinSupplyCoinFull = coins >= max;
            return new GetCoinSupplyInfo.Result
            {
                giftLevel = (int)pr.coinSupplyGiftLevel, giftMoney = p.GiftMoney, maxGiftMoney = State.DictLong("CoinSupply", "MaxGiftMoney"),
                coinMoney = coins, maxCoinMoney = max,
            };
        }

        object GetCoinSupplyInfo(Session s, GetCoinSupplyInfo req) => CoinSupply(s.Player);

        /// <summary>type 1: the coins piled up; type 0: the gift of the next level (GameData pack GiftPack) once the gauge is full.</summary>
        object GetCoinSupplyReward(Session s, GetCoinSupplyReward req)
        {
            var result = new GetCoinSupplyReward.Result();
            GetCoinSupplyInfo.Result info = CoinSupply(s.Player);
            TPlayerPrivate pr = s.Player.Player.@private;
            if (req.type == 1)
            {
                if (info.coinMoney <= 0) return Fail(result, "There are no coins to collect yet.");
                S.GiveReward(s.Player, State.Coins, (int)info.coinMoney, 0);
                s.Player.CoinSupplyAt = State.Now;
                s.Player.GiftMoney = Math.Min(info.maxGiftMoney, s.Player.GiftMoney + info.coinMoney);
            }
            else
            {
                if (info.giftMoney < info.maxGiftMoney) return Fail(result, "The gift is not ready yet.");
                var gifts = State.Pack(State.DictLong("CoinSupply", "GiftPack"));
                var (id, count, days) = gifts[(int)Math.Min(pr.coinSupplyGiftLevel, gifts.Count - 1)];
                S.GiveReward(s.Player, id, count, days);
                pr.coinSupplyGiftLevel = Math.Min(pr.coinSupplyGiftLevel + 1, gifts.Count);
                s.Player.GiftMoney = 0;
            }
            S.PushTo(s.Player, new PlayerUpdated { player = s.Player.Player });
            return result;
        }

        // ---- collecting event: the objects collected (counted where they are touched), the rank, and the step
        // rewards of GameData CollectingEvent, given when the popup first shows a step reached

        object GetCollectingEvent(Session s, GetCollectingEvent req)
        {
            PlayerState p = s.Player;
            var steps = Enumerable.Range(1, 99).Select(i => GameFiles.Dict("CollectingEvent", "RewardCount" + i)).TakeWhile(v => v != null).Select(int.Parse);
            var result = new GetCollectingEvent.Result
            {
                count = p.Collected, prevRewardStep = p.CollectingStep, rewardStep = steps.Count(n => p.Collected >= n),
                rank = p.Collected > 0 ? 1 + S.Players.Values.Count(o => o.Collected > p.Collected) : 0,
            };
            var pack = State.Pack(State.DictLong("CollectingEvent", "Reward"));
            for (int i = p.CollectingStep; i < result.rewardStep; i++) S.GiveReward(p, pack[i].id, pack[i].count, pack[i].days);
            p.CollectingStep = result.rewardStep;
            if (result.rewardStep > result.prevRewardStep) S.PushTo(p, new PlayerUpdated { player = p.Player });
            return result;
        }

        // ---- pocket money: a player who adds you as a friend sends you some (GameData PocketMoney)

        void SendPocketMoney(PlayerState from, PlayerState to)
        {
            string id = Guid.NewGuid().ToString("N");
            to.PocketMoney[id] = from.ID;
            S.PushTo(to, new ShowPocketMoneyPopup
            {
                pocketMoneyID = id,
                text = $"{from.Player.@public.name} sent you {State.DictLong("PocketMoney", "GameMoney"):n0} coins of pocket money!",
            });
        }

        /// <summary>Takes a pocket money sent (no reply: the popup learns the result from the pushes), at most MaxPerDay a day.</summary>
        object GetPocketMoney(Session s, GetPocketMoney req)
        {
            PlayerState p = s.Player;
            if (!p.PocketMoney.Remove(req.pocketMoneyID)) return null;
            if (p.PocketMoneyTaken.Count(d => d == DateTime.Today) >= State.DictLong("PocketMoney", "MaxPerDay"))
            {
                S.PushTo(p, new SendCenterLabel { text = "You have taken all the pocket money you can today." });
                return null;
            }
            p.PocketMoneyTaken.Add(DateTime.Today);
            int coins = (int)State.DictLong("PocketMoney", "GameMoney");
            S.GiveReward(p, State.Coins, coins, 0);
            S.PushTo(p, new PlayerUpdated { player = p.Player });
            S.PushTo(p, new SendCenterLabel { text = $"You got {coins:n0} coins of pocket money." });
            return null;
        }

        // ---- player info and friends

        /// <summary>What others see of a player: public part, details, and (for others than me) our friendship.</summary>
        TPlayer Card(PlayerState me, PlayerState o)
        {
            bool online = S.Sessions.Any(x => x.Player == o && !x.Closed);
            return new TPlayer
            {
                id = o.ID, @public = o.Player.@public, details = o.Player.details ?? new TPlayerDetails(),
                friend = o == me ? null : new TPlayerFriend
                {
                    bothFriend = me.Friends.Contains(o.ID) && o.Friends.Contains(me.ID),
                    statusText = o.Room != null ? "In " + o.Room.Info.name : online ? "Online" : "Offline",
                },
            };
        }

        object GetPlayerInfo(Session s, GetPlayerInfo req) =>
            S.Players.TryGetValue(req.playerID, out PlayerState o)
                ? new GetPlayerInfoResult { player = Card(s.Player, o) } : Fail(new GetPlayerInfoResult(), "");

        /// <summary>Adds a player (by id, else by name) to my friends; they are friends both ways once each added
        /// the other. The player added gets pocket money from me.</summary>
        object AddFriend(Session s, AddFriend req)
        {
            var result = new AddFriendResult();
            PlayerState o = req.playerID > 0 ? S.Players.GetValueOrDefault(req.playerID)
                : S.Players.Values.FirstOrDefault(x => x.Player.@public.name == req.name);
            if (o == null) return Fail(result, "There is no such player.");
            if (o == s.Player) return Fail(result, "You cannot add yourself.");
            if (!s.Player.Friends.Add(o.ID)) return Fail(result, $"You have already added {o.Player.@public.name}.");
            SendPocketMoney(s.Player, o);
            result.message = $"You added {o.Player.@public.name} as a friend.";
            return result;
        }

        /// <summary>Goes to the room of a friend (both ways), as joining that room from the lobby does.</summary>
        object FollowFriend(Session s, FollowFriend req)
        {
            var result = new FollowFriendResult();
            PlayerState o = S.Players.GetValueOrDefault(req.playerID);
            if (o == null || !o.Friends.Contains(s.Player.ID) || !s.Player.Friends.Contains(o.ID)) return Fail(result, "You can follow friends only.");
            if (o.Room == null) return Fail(result, $"{o.Player.@public.name} is not in a room.");
            if (!_map.TryGetValue(Packet.Type.JoinRoom, out var join)) return Fail(result, NotSupported);
            object joined = join.method.Invoke(this, new object[] { s, new JoinRoom { id = o.Room.Info.id } });
            if (joined != null) s.Send(joined as Packet ?? Protocol.Make(Protocol.TypeOf(joined.GetType()), 0, joined));
            return result;
        }

        object ChangeIntroduction(Session s, ChangeIntroduction req)
        {
            s.Player.Player.@public.introduction = req.text;
            return new ChangeIntroduction.Result { introduction = req.text };
        }

        /// <summary>The players I added, and those who added me.</summary>
        object GetFriends(Session s, GetFriends req)
        {
            var result = new GetFriendsResult();
            result.friends.AddRange(s.Player.Friends.Select(id => Card(s.Player, S.Players[id])));
            result.followers.AddRange(S.Players.Values.Where(o => o.Friends.Contains(s.Player.ID)).Select(o => Card(s.Player, o)));
            return result;
        }
    }
}
