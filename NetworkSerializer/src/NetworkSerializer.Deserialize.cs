#pragma warning disable CS1591, CS0612, CS3021, IDE1006

    public sealed partial class NetworkSerializer : global::ProtoBuf.Meta.TypeModel
    {
    
        /// <summary>
        /// Override of the TypeModel hook that the base class calls with the key it assigned to the
        /// requested type. value is passed through to the reader unchanged apart from the cast.
        /// source is the reader positioned at the data to read. The return value is whatever the
        /// chosen Read overload returns, boxed as object. Apart from key 158, each case does only
        /// two things: a cast and a call. So the correctness of the whole method rests on each key
        /// naming the right type and the right overload.
        /// </summary>
        protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
        {
            // The keys run without gaps from 0 to 293, one type per key. The key alone fixes the
            // target type, with no lookup by name or Type object. Renumbering or inserting a case
            // in the middle changes which reader every later key reaches. A key that the base
            // class still maps to the old type would then read data with the wrong overload.
            switch (key)
            {
            // Reached for any key without a case, such as -1 or 294.
            default: 
                // Returns null without calling any Read overload or touching source, so nothing is
                // consumed from the reader for an unknown key.
                return null;
            // The explicit cast does two jobs. At compile time it selects the Read overload for
            // AddFriend. At run time it throws InvalidCastException if value holds a non-null
            // object of some other type. A null value is not rejected here: for a reference type
            // the cast keeps it null and the overload receives null.
            case 0:
                return NetworkSerializer.Read((global::network.AddFriend)value, source);
            // AddFriend and its reply AddFriendResult are two separate top-level types with
            // separate keys and separate Read overloads. This reply naming, a Result suffix on the
            // request name, is one of two patterns used in this switch.
            case 1:
                return NetworkSerializer.Read((global::network.AddFriendResult)value, source);
            case 2:
                return NetworkSerializer.Read((global::network.Alert)value, source);
            case 3:
                return NetworkSerializer.Read((global::network.AlertResult)value, source);
            case 4:
                return NetworkSerializer.Read((global::network.ApplyEvent)value, source);
            // ApplyEvent.Result is a nested type distinct from ApplyEvent, which is the second
            // reply pattern. Writing (global::network.ApplyEvent)value here would still compile,
            // because any cast from object compiles. It would then call the request reader, and a
            // non-null Result instance would fail the cast at run time. The cast must name
            // whichever of the two patterns the type really uses.
            case 5:
                return NetworkSerializer.Read((global::network.ApplyEvent.Result)value, source);
            case 6:
                return NetworkSerializer.Read((global::network.BanClanMember)value, source);
            case 7:
                return NetworkSerializer.Read((global::network.BanClanMember.Result)value, source);
            case 8:
                return NetworkSerializer.Read((global::network.BanPlayer)value, source);
            case 9:
                return NetworkSerializer.Read((global::network.BanPlayer.Result)value, source);
            // ChangeClanDesc uses the top-level ChangeClanDescResult, while ChangeFarmIntroduction
            // just below uses a nested Result. Neighbouring types do not share a pattern, so each
            // cast has to be checked against the actual type.
            case 10:
                return NetworkSerializer.Read((global::network.BrushEnded)value, source);
            case 11:
                return NetworkSerializer.Read((global::network.BrushMoved)value, source);
            case 12:
                return NetworkSerializer.Read((global::network.BrushStarted)value, source);
            case 13:
                return NetworkSerializer.Read((global::network.BuyBingo)value, source);
            case 14:
                return NetworkSerializer.Read((global::network.BuyBingo.Result)value, source);
            // The shown keys follow case-insensitive name order. Chats (44) comes before ChatSeen
            // (46), and CheckedEdges (49) before CheckSendGiftTo (50). An ordinal, case-sensitive
            // sort would reverse both pairs, because the uppercase S sorts before lowercase
            // letters.
            case 15:
                return NetworkSerializer.Read((global::network.BuyChangeClanName)value, source);
            // The nested Chats.Result takes key 45, between Chats and ChatSeen. A nested reply
            // gets its own slot right after its outer type rather than being grouped elsewhere.
            case 16:
                return NetworkSerializer.Read((global::network.BuyChangeClanNameColor)value, source);
            case 17:
                return NetworkSerializer.Read((global::network.BuyChangeName)value, source);
            case 18:
                return NetworkSerializer.Read((global::network.BuyChangeNameColor)value, source);
            case 19:
                return NetworkSerializer.Read((global::network.BuyChangePetName)value, source);
            case 20:
                return NetworkSerializer.Read((global::network.BuyItem)value, source);
            case 21:
                return NetworkSerializer.Read((global::network.BuyItemResult)value, source);
            case 22:
                // Like every other case, this one passes source along untouched. Only the selected
                // Read overload advances the reader.
                return NetworkSerializer.Read((global::network.BuyMegaphone)value, source);
            case 23:
                return NetworkSerializer.Read((global::network.BuyRandombox)value, source);
            // CreateRoom has no reply type in this switch, so a key plus one is not always a
            // reply. Key 62 is the unrelated DeleteFarmGuestbook.
            case 24:
                return NetworkSerializer.Read((global::network.BuyRandombox.Result)value, source);
            case 25:
                return NetworkSerializer.Read((global::network.BuyWillText)value, source);
            case 26:
                return NetworkSerializer.Read((global::network.CancelWaitHideAndSeek)value, source);
            case 27:
                return NetworkSerializer.Read((global::network.CancelWaitMafiaGame)value, source);
            case 28:
                return NetworkSerializer.Read((global::network.CancelWaitRankGame)value, source);
            case 29:
                return NetworkSerializer.Read((global::network.ChangeBingoBoard)value, source);
            case 30:
                return NetworkSerializer.Read((global::network.ChangeBingoBoard.Result)value, source);
            case 31:
                // The three Found types share a prefix and sit on consecutive keys 76 to 78. Their
                // waiting and cancelling counterparts sit far apart, at 26 to 28 and 290 to 292,
                // because of the name ordering.
                return NetworkSerializer.Read((global::network.ChangeBingoFinalReward)value, source);
            case 32:
                return NetworkSerializer.Read((global::network.ChangeBingoFinalReward.Result)value, source);
            case 33:
                return NetworkSerializer.Read((global::network.ChangeClanDesc)value, source);
            case 34:
                return NetworkSerializer.Read((global::network.ChangeClanDescResult)value, source);
            case 35:
                return NetworkSerializer.Read((global::network.ChangeClanNotice)value, source);
            case 36:
                return NetworkSerializer.Read((global::network.ChangeClanNoticeResult)value, source);
            case 37:
                return NetworkSerializer.Read((global::network.ChangeFarmIntroduction)value, source);
            case 38:
                return NetworkSerializer.Read((global::network.ChangeFarmIntroduction.Result)value, source);
            case 39:
                return NetworkSerializer.Read((global::network.ChangeFarmSettings)value, source);
            case 40:
                return NetworkSerializer.Read((global::network.ChangeFarmSettings.Result)value, source);
            case 41:
                return NetworkSerializer.Read((global::network.ChangeIntroduction)value, source);
            case 42:
                return NetworkSerializer.Read((global::network.ChangeIntroduction.Result)value, source);
            case 43:
                return NetworkSerializer.Read((global::network.ChatActive)value, source);
            case 44:
                return NetworkSerializer.Read((global::network.Chats)value, source);
            case 45:
                return NetworkSerializer.Read((global::network.Chats.Result)value, source);
            case 46:
                return NetworkSerializer.Read((global::network.ChatSeen)value, source);
            case 47:
                return NetworkSerializer.Read((global::network.ChatWrite)value, source);
            case 48:
                return NetworkSerializer.Read((global::network.ChatWrite.Result)value, source);
            // GetPocketMoney has no reply type in this switch. The next key, 112, is a different
            // request.
            case 49:
                return NetworkSerializer.Read((global::network.CheckedEdges)value, source);
            case 50:
                return NetworkSerializer.Read((global::network.CheckSendGiftTo)value, source);
            case 51:
                return NetworkSerializer.Read((global::network.CheckSendGiftToResult)value, source);
            case 52:
                return NetworkSerializer.Read((global::network.ClanSay)value, source);
            case 53:
                return NetworkSerializer.Read((global::network.ClearCanvas)value, source);
            case 54:
                // GotGachaItems and GotMegaphone have no request or reply pair here. They are read
                // the same way as every other single type.
                return NetworkSerializer.Read((global::network.ClearChat)value, source);
            case 55:
                return NetworkSerializer.Read((global::network.ClearFarm)value, source);
            case 56:
                return NetworkSerializer.Read((global::network.ClearNextInitializationTime)value, source);
            case 57:
                return NetworkSerializer.Read((global::network.ClearNextInitializationTime.Result)value, source);
            case 58:
                return NetworkSerializer.Read((global::network.CompleteGooglePlayAchievement)value, source);
            case 59:
                return NetworkSerializer.Read((global::network.CreateClan)value, source);
            case 60:
                return NetworkSerializer.Read((global::network.CreateClanResult)value, source);
            case 61:
                return NetworkSerializer.Read((global::network.CreateRoom)value, source);
            case 62:
                return NetworkSerializer.Read((global::network.DeleteFarmGuestbook)value, source);
            case 63:
                return NetworkSerializer.Read((global::network.DeleteFarmGuestbook.Result)value, source);
            case 64:
                return NetworkSerializer.Read((global::network.DestroyClan)value, source);
            case 65:
                return NetworkSerializer.Read((global::network.DestroyClan.Result)value, source);
            case 66:
                // Login is at 146 but its top-level reply LoginResult is at 149. LoginEdge and its
                // nested Result sort between them, at 147 and 148. So even a request and its reply
                // are not always adjacent keys.
                return NetworkSerializer.Read((global::network.DoClanFeature)value, source);
            case 67:
                return NetworkSerializer.Read((global::network.DoClanFeatureResult)value, source);
            case 68:
                return NetworkSerializer.Read((global::network.EditRoom)value, source);
            case 69:
                return NetworkSerializer.Read((global::network.EndedMoralEducation)value, source);
            case 70:
                return NetworkSerializer.Read((global::network.FieldAttack)value, source);
            case 71:
                return NetworkSerializer.Read((global::network.FieldAttacked)value, source);
            // Packet is read like any other type, by a direct cast. Its nested Type at key 158 is
            // handled differently.
            case 72:
                // This is the only case that does not cast inline. The value is handed to
                // ReadPacketType, which decides what to pass when value is null. Replacing this
                // with a direct cast like the other cases would change how a null value is
                // handled.
                return NetworkSerializer.Read((global::network.FieldUpdated)value, source);
            case 73:
                return NetworkSerializer.Read((global::network.FireRoomEvent)value, source);
            case 74:
                return NetworkSerializer.Read((global::network.FollowFriend)value, source);
            case 75:
                return NetworkSerializer.Read((global::network.FollowFriendResult)value, source);
            case 76:
                return NetworkSerializer.Read((global::network.FoundHideAndSeek)value, source);
            case 77:
                return NetworkSerializer.Read((global::network.FoundMafiaGame)value, source);
            case 78:
                return NetworkSerializer.Read((global::network.FoundRankGame)value, source);
            case 79:
                return NetworkSerializer.Read((global::network.GetAchievementReward)value, source);
            case 80:
                return NetworkSerializer.Read((global::network.GetAchievementReward.Result)value, source);
            case 81:
                return NetworkSerializer.Read((global::network.GetAchievements)value, source);
            case 82:
                return NetworkSerializer.Read((global::network.GetAchievements.Result)value, source);
            case 83:
                return NetworkSerializer.Read((global::network.GetBingo)value, source);
            case 84:
                // Say and SearchPlayer both follow the same rule: one key, one cast, one Read
                // call. Nothing else happens in any case except the default and key 158.
                return NetworkSerializer.Read((global::network.GetBingo.Result)value, source);
            case 85:
                return NetworkSerializer.Read((global::network.GetClan)value, source);
            case 86:
                return NetworkSerializer.Read((global::network.GetClanResult)value, source);
            case 87:
                return NetworkSerializer.Read((global::network.GetCoinSupplyInfo)value, source);
            case 88:
                return NetworkSerializer.Read((global::network.GetCoinSupplyInfo.Result)value, source);
            case 89:
                return NetworkSerializer.Read((global::network.GetCoinSupplyReward)value, source);
            case 90:
                return NetworkSerializer.Read((global::network.GetCoinSupplyReward.Result)value, source);
            case 91:
                return NetworkSerializer.Read((global::network.GetCollectingEvent)value, source);
            case 92:
                return NetworkSerializer.Read((global::network.GetCollectingEvent.Result)value, source);
            case 93:
                // Signaling has no reply type in this switch. Like any other case without a pair,
                // it occupies a single key.
                return NetworkSerializer.Read((global::network.GetEventDetails)value, source);
            case 94:
                return NetworkSerializer.Read((global::network.GetEventDetails.Result)value, source);
            case 95:
                return NetworkSerializer.Read((global::network.GetFarmGuestbook)value, source);
            case 96:
                return NetworkSerializer.Read((global::network.GetFarmGuestbook.Result)value, source);
            // The T-prefixed types interleave with command types because the order ignores case.
            // TAchievement (207) precedes TakeRewardTile (208) since c sorts before k, and Test
            // (218) precedes TEvent (219) since s sorts before v.
            case 97:
                return NetworkSerializer.Read((global::network.GetFarmRooms)value, source);
            case 98:
                return NetworkSerializer.Read((global::network.GetFarmRooms.Result)value, source);
            case 99:
                return NetworkSerializer.Read((global::network.GetFriendRecommendation)value, source);
            case 100:
                return NetworkSerializer.Read((global::network.GetFriendRecommendation.Result)value, source);
            case 101:
                return NetworkSerializer.Read((global::network.GetFriends)value, source);
            case 102:
                return NetworkSerializer.Read((global::network.GetFriendsResult)value, source);
            case 103:
                return NetworkSerializer.Read((global::network.GetFurnitureReward)value, source);
            case 104:
                return NetworkSerializer.Read((global::network.GetFurnitureReward.Result)value, source);
            case 105:
                return NetworkSerializer.Read((global::network.GetMailbox)value, source);
            case 106:
                return NetworkSerializer.Read((global::network.GetMailbox.Result)value, source);
            case 107:
                return NetworkSerializer.Read((global::network.GetMatchedPlayerCount)value, source);
            // Toast lands among the T-prefixed types, right after TMapObject, because m sorts
            // before o. The position comes only from the name, not from what kind of type it is.
            case 108:
                return NetworkSerializer.Read((global::network.GetMatchedPlayerCount.Result)value, source);
            case 109:
                return NetworkSerializer.Read((global::network.GetPlayerInfo)value, source);
            case 110:
                return NetworkSerializer.Read((global::network.GetPlayerInfoResult)value, source);
            case 111:
                return NetworkSerializer.Read((global::network.GetPocketMoney)value, source);
            case 112:
                return NetworkSerializer.Read((global::network.GetRecommendationReward)value, source);
            case 113:
                return NetworkSerializer.Read((global::network.GetRecommendationReward.Result)value, source);
            case 114:
                return NetworkSerializer.Read((global::network.GetReplayMetaInfo)value, source);
            case 115:
                return NetworkSerializer.Read((global::network.GetReplayMetaInfo.Result)value, source);
            case 116:
                return NetworkSerializer.Read((global::network.GetRooms)value, source);
            case 117:
                return NetworkSerializer.Read((global::network.GetRoomsResult)value, source);
            case 118:
                return NetworkSerializer.Read((global::network.GetStats)value, source);
            // TrackScene (251) sits between TPlayerStats (250) and TReplayMetaInfo (252). Compared
            // case-insensitively, a sorts before e after the shared tr.
            case 119:
                return NetworkSerializer.Read((global::network.GetStatsResult)value, source);
            case 120:
                return NetworkSerializer.Read((global::network.GiveClan)value, source);
            case 121:
                return NetworkSerializer.Read((global::network.GiveClan.Result)value, source);
            case 122:
                return NetworkSerializer.Read((global::network.GotGachaItems)value, source);
            case 123:
                // The five TVoice types, 260 to 264, are consecutive. Each still needs its own
                // cast, because each has its own Read overload.
                return NetworkSerializer.Read((global::network.GotMegaphone)value, source);
            case 124:
                return NetworkSerializer.Read((global::network.InviteClan)value, source);
            case 125:
                return NetworkSerializer.Read((global::network.InviteClanResult)value, source);
            case 126:
                return NetworkSerializer.Read((global::network.InviteFriend)value, source);
            case 127:
                return NetworkSerializer.Read((global::network.InviteFriendResult)value, source);
            case 128:
                return NetworkSerializer.Read((global::network.JoinChat)value, source);
            case 129:
                return NetworkSerializer.Read((global::network.JoinChat.Result)value, source);
            case 130:
                return NetworkSerializer.Read((global::network.JoinClan)value, source);
            case 131:
                return NetworkSerializer.Read((global::network.JoinClan.Result)value, source);
            case 132:
                return NetworkSerializer.Read((global::network.JoinEvent)value, source);
            case 133:
                return NetworkSerializer.Read((global::network.JoinEventResult)value, source);
            case 134:
                return NetworkSerializer.Read((global::network.JoinPlayerFarm)value, source);
            case 135:
                // The Voice types from 284 to 289 mix a nested reply, VoiceJoinRoom.Result at 286,
                // with types that have no reply, such as VoiceLeaveRoom at 287.
                return NetworkSerializer.Read((global::network.JoinPlayerFarm.Result)value, source);
            case 136:
                return NetworkSerializer.Read((global::network.JoinRoom)value, source);
            case 137:
                return NetworkSerializer.Read((global::network.JoinRoomResult)value, source);
            case 138:
                return NetworkSerializer.Read((global::network.LeaveChat)value, source);
            case 139:
                return NetworkSerializer.Read((global::network.LeaveChat.Result)value, source);
            // WelcomeField holds the highest key. Key 294 and anything above fall to the default
            // branch and return null.
            case 140:
                return NetworkSerializer.Read((global::network.LeaveClan)value, source);
            case 141:
                return NetworkSerializer.Read((global::network.LeaveClanResult)value, source);
            case 142:
                return NetworkSerializer.Read((global::network.LeaveRoom)value, source);
            case 143:
                return NetworkSerializer.Read((global::network.LeaveRoomResult)value, source);
            case 144:
                return NetworkSerializer.Read((global::network.LikePlayer)value, source);
            case 145:
                return NetworkSerializer.Read((global::network.LikePlayer.Result)value, source);
            case 146:
                return NetworkSerializer.Read((global::network.Login)value, source);
            case 147:
                return NetworkSerializer.Read((global::network.LoginEdge)value, source);
            case 148:
                return NetworkSerializer.Read((global::network.LoginEdge.Result)value, source);
            case 149:
                return NetworkSerializer.Read((global::network.LoginResult)value, source);
            case 150:
                return NetworkSerializer.Read((global::network.MakePublic)value, source);
            case 151:
                return NetworkSerializer.Read((global::network.MapObjectDetouched)value, source);
            case 152:
                return NetworkSerializer.Read((global::network.MapObjectTouched)value, source);
            case 153:
                return NetworkSerializer.Read((global::network.MessageFriend)value, source);
            case 154:
                return NetworkSerializer.Read((global::network.MessageFriendResult)value, source);
            case 155:
                return NetworkSerializer.Read((global::network.MoveTile)value, source);
            case 156:
                return NetworkSerializer.Read((global::network.MoveTile.Result)value, source);
            case 157:
                return NetworkSerializer.Read((global::network.Packet)value, source);
            case 158:
                return NetworkSerializer.ReadPacketType(value, source);
            case 159:
                return NetworkSerializer.Read((global::network.Ping)value, source);
            case 160:
                return NetworkSerializer.Read((global::network.PlayerJoined)value, source);
            case 161:
                return NetworkSerializer.Read((global::network.PlayerLeft)value, source);
            case 162:
                return NetworkSerializer.Read((global::network.PlayerUpdated)value, source);
            case 163:
                return NetworkSerializer.Read((global::network.PlayMoralEducation)value, source);
            case 164:
                return NetworkSerializer.Read((global::network.PostFarmGuestbook)value, source);
            case 165:
                return NetworkSerializer.Read((global::network.PostFarmGuestbook.Result)value, source);
            case 166:
                return NetworkSerializer.Read((global::network.ProgressStateUpdated)value, source);
            case 167:
                return NetworkSerializer.Read((global::network.PutTile)value, source);
            case 168:
                return NetworkSerializer.Read((global::network.PutTile.Result)value, source);
            case 169:
                return NetworkSerializer.Read((global::network.PutWaterTile)value, source);
            case 170:
                return NetworkSerializer.Read((global::network.PutWaterTile.Result)value, source);
            case 171:
                return NetworkSerializer.Read((global::network.ReadMail)value, source);
            case 172:
                return NetworkSerializer.Read((global::network.ReadMail.Result)value, source);
            case 173:
                return NetworkSerializer.Read((global::network.RecommendFriend)value, source);
            case 174:
                return NetworkSerializer.Read((global::network.RecommendFriend.Result)value, source);
            case 175:
                return NetworkSerializer.Read((global::network.RefreshBottomBar)value, source);
            case 176:
                return NetworkSerializer.Read((global::network.RemoveFriend)value, source);
            case 177:
                return NetworkSerializer.Read((global::network.RemoveFriendResult)value, source);
            case 178:
                return NetworkSerializer.Read((global::network.RepairStateUpdated)value, source);
            case 179:
                return NetworkSerializer.Read((global::network.RoomPlayerUpdated)value, source);
            case 180:
                return NetworkSerializer.Read((global::network.RoomStateChanged)value, source);
            case 181:
                return NetworkSerializer.Read((global::network.RoomUpdated)value, source);
            case 182:
                return NetworkSerializer.Read((global::network.Say)value, source);
            case 183:
                return NetworkSerializer.Read((global::network.SearchPlayer)value, source);
            case 184:
                return NetworkSerializer.Read((global::network.SearchPlayerResult)value, source);
            case 185:
                return NetworkSerializer.Read((global::network.SellItem)value, source);
            case 186:
                return NetworkSerializer.Read((global::network.SellItem.Result)value, source);
            case 187:
                return NetworkSerializer.Read((global::network.SendCenterLabel)value, source);
            case 188:
                return NetworkSerializer.Read((global::network.SetClanRole)value, source);
            case 189:
                return NetworkSerializer.Read((global::network.SetClanRoleResult)value, source);
            case 190:
                return NetworkSerializer.Read((global::network.SetMainEdge)value, source);
            case 191:
                return NetworkSerializer.Read((global::network.SetMainEdge.Result)value, source);
            case 192:
                return NetworkSerializer.Read((global::network.SetWillText)value, source);
            case 193:
                return NetworkSerializer.Read((global::network.SetWillText.Result)value, source);
            case 194:
                return NetworkSerializer.Read((global::network.ShowEventPopup)value, source);
            case 195:
                return NetworkSerializer.Read((global::network.ShowEventPopup.Result)value, source);
            case 196:
                return NetworkSerializer.Read((global::network.ShowPocketMoneyPopup)value, source);
            case 197:
                return NetworkSerializer.Read((global::network.ShowProgress)value, source);
            case 198:
                return NetworkSerializer.Read((global::network.ShowTutorial)value, source);
            case 199:
                return NetworkSerializer.Read((global::network.ShowTutorial.Result)value, source);
            case 200:
                return NetworkSerializer.Read((global::network.Signaling)value, source);
            case 201:
                return NetworkSerializer.Read((global::network.Signup)value, source);
            case 202:
                return NetworkSerializer.Read((global::network.SignupResult)value, source);
            case 203:
                return NetworkSerializer.Read((global::network.SpawnCollectingObject)value, source);
            case 204:
                return NetworkSerializer.Read((global::network.StartChat)value, source);
            case 205:
                return NetworkSerializer.Read((global::network.StartChat.Result)value, source);
            case 206:
                return NetworkSerializer.Read((global::network.StartGame)value, source);
            case 207:
                return NetworkSerializer.Read((global::network.TAchievement)value, source);
            case 208:
                return NetworkSerializer.Read((global::network.TakeRewardTile)value, source);
            case 209:
                return NetworkSerializer.Read((global::network.TakeRewardTile.Result)value, source);
            case 210:
                return NetworkSerializer.Read((global::network.TBingo)value, source);
            case 211:
                return NetworkSerializer.Read((global::network.TBuff)value, source);
            case 212:
                return NetworkSerializer.Read((global::network.TChat)value, source);
            case 213:
                return NetworkSerializer.Read((global::network.TChatMessage)value, source);
            case 214:
                return NetworkSerializer.Read((global::network.TChatUser)value, source);
            case 215:
                return NetworkSerializer.Read((global::network.TClan)value, source);
            case 216:
                return NetworkSerializer.Read((global::network.TClanFeature)value, source);
            case 217:
                return NetworkSerializer.Read((global::network.TEdge)value, source);
            case 218:
                return NetworkSerializer.Read((global::network.Test)value, source);
            case 219:
                return NetworkSerializer.Read((global::network.TEvent)value, source);
            case 220:
                return NetworkSerializer.Read((global::network.TField)value, source);
            case 221:
                return NetworkSerializer.Read((global::network.TFieldAttackPosition)value, source);
            case 222:
                return NetworkSerializer.Read((global::network.TFieldData)value, source);
            case 223:
                return NetworkSerializer.Read((global::network.TFieldLayer)value, source);
            case 224:
                return NetworkSerializer.Read((global::network.TGuestbook)value, source);
            case 225:
                return NetworkSerializer.Read((global::network.TIceServer)value, source);
            case 226:
                return NetworkSerializer.Read((global::network.TItem)value, source);
            case 227:
                return NetworkSerializer.Read((global::network.TMail)value, source);
            case 228:
                return NetworkSerializer.Read((global::network.TMapObject)value, source);
            case 229:
                return NetworkSerializer.Read((global::network.Toast)value, source);
            case 230:
                return NetworkSerializer.Read((global::network.ToggleClanPush)value, source);
            case 231:
                return NetworkSerializer.Read((global::network.ToggleClanPush.Result)value, source);
            case 232:
                return NetworkSerializer.Read((global::network.ToggleClanSubMaster)value, source);
            case 233:
                return NetworkSerializer.Read((global::network.ToggleClanSubMaster.Result)value, source);
            case 234:
                return NetworkSerializer.Read((global::network.ToggleFarmSecret)value, source);
            case 235:
                return NetworkSerializer.Read((global::network.ToggleFarmSecret.Result)value, source);
            case 236:
                return NetworkSerializer.Read((global::network.ToggleFollowing)value, source);
            case 237:
                return NetworkSerializer.Read((global::network.ToggleFollowing.Result)value, source);
            case 238:
                return NetworkSerializer.Read((global::network.TogglePush)value, source);
            case 239:
                return NetworkSerializer.Read((global::network.TogglePush.Result)value, source);
            case 240:
                return NetworkSerializer.Read((global::network.TouchCollectingObject)value, source);
            case 241:
                return NetworkSerializer.Read((global::network.TouchCollectingObject.Result)value, source);
            case 242:
                return NetworkSerializer.Read((global::network.TPetStat)value, source);
            case 243:
                return NetworkSerializer.Read((global::network.TPlayer)value, source);
            case 244:
                return NetworkSerializer.Read((global::network.TPlayerClan)value, source);
            case 245:
                return NetworkSerializer.Read((global::network.TPlayerDetails)value, source);
            case 246:
                return NetworkSerializer.Read((global::network.TPlayerFriend)value, source);
            case 247:
                return NetworkSerializer.Read((global::network.TPlayerGame)value, source);
            case 248:
                return NetworkSerializer.Read((global::network.TPlayerPrivate)value, source);
            case 249:
                return NetworkSerializer.Read((global::network.TPlayerPublic)value, source);
            case 250:
                return NetworkSerializer.Read((global::network.TPlayerStats)value, source);
            case 251:
                return NetworkSerializer.Read((global::network.TrackScene)value, source);
            case 252:
                return NetworkSerializer.Read((global::network.TReplayMetaInfo)value, source);
            case 253:
                return NetworkSerializer.Read((global::network.TRoom)value, source);
            case 254:
                return NetworkSerializer.Read((global::network.TRoomStub)value, source);
            case 255:
                return NetworkSerializer.Read((global::network.TServer)value, source);
            case 256:
                return NetworkSerializer.Read((global::network.TSkill)value, source);
            case 257:
                return NetworkSerializer.Read((global::network.TStat)value, source);
            case 258:
                return NetworkSerializer.Read((global::network.TTile)value, source);
            case 259:
                return NetworkSerializer.Read((global::network.TUnit)value, source);
            case 260:
                return NetworkSerializer.Read((global::network.TVoiceDebugEchoRemoveMyVoices)value, source);
            case 261:
                return NetworkSerializer.Read((global::network.TVoiceFrame)value, source);
            case 262:
                return NetworkSerializer.Read((global::network.TVoiceInfo)value, source);
            case 263:
                return NetworkSerializer.Read((global::network.TVoiceInfoData)value, source);
            case 264:
                return NetworkSerializer.Read((global::network.TVoiceRemove)value, source);
            case 265:
                return NetworkSerializer.Read((global::network.UnitAttacked)value, source);
            case 266:
                return NetworkSerializer.Read((global::network.UnitJoined)value, source);
            case 267:
                return NetworkSerializer.Read((global::network.UnitLeft)value, source);
            case 268:
                return NetworkSerializer.Read((global::network.UnitMove)value, source);
            case 269:
                return NetworkSerializer.Read((global::network.UnitTouched)value, source);
            case 270:
                return NetworkSerializer.Read((global::network.UnitUntouched)value, source);
            case 271:
                return NetworkSerializer.Read((global::network.UnitUpdated)value, source);
            case 272:
                return NetworkSerializer.Read((global::network.UpdateFarmGuestbook)value, source);
            case 273:
                return NetworkSerializer.Read((global::network.UpdateFarmGuestbook.Result)value, source);
            case 274:
                return NetworkSerializer.Read((global::network.UpdatePlayer)value, source);
            case 275:
                return NetworkSerializer.Read((global::network.UpdatePushToken)value, source);
            case 276:
                return NetworkSerializer.Read((global::network.UpgradeItem)value, source);
            case 277:
                return NetworkSerializer.Read((global::network.UpgradeItem.Result)value, source);
            case 278:
                return NetworkSerializer.Read((global::network.UseCoupon)value, source);
            case 279:
                return NetworkSerializer.Read((global::network.UseCoupon.Result)value, source);
            case 280:
                return NetworkSerializer.Read((global::network.UseItem)value, source);
            case 281:
                return NetworkSerializer.Read((global::network.UseItemResult)value, source);
            case 282:
                return NetworkSerializer.Read((global::network.UseSkill)value, source);
            case 283:
                return NetworkSerializer.Read((global::network.UseSkillResult)value, source);
            case 284:
                return NetworkSerializer.Read((global::network.VoiceEvent)value, source);
            case 285:
                return NetworkSerializer.Read((global::network.VoiceJoinRoom)value, source);
            case 286:
                return NetworkSerializer.Read((global::network.VoiceJoinRoom.Result)value, source);
            case 287:
                return NetworkSerializer.Read((global::network.VoiceLeaveRoom)value, source);
            case 288:
                return NetworkSerializer.Read((global::network.VoicePlayerJoined)value, source);
            case 289:
                return NetworkSerializer.Read((global::network.VoicePlayerLeft)value, source);
            case 290:
                return NetworkSerializer.Read((global::network.WaitHideAndSeek)value, source);
            case 291:
                return NetworkSerializer.Read((global::network.WaitMafiaGame)value, source);
            case 292:
                return NetworkSerializer.Read((global::network.WaitRankGame)value, source);
            case 293:
                return NetworkSerializer.Read((global::network.WelcomeField)value, source);
            }
        }
        /// <summary>
        /// Reads a Packet.Type when value may be null. Unboxing a null object to a value type
        /// throws NullReferenceException, so a direct cast like the other cases would fail on null
        /// if Packet.Type is a value type. Both branches pass an argument of static type
        /// Packet.Type, so they call the same Read overload. They differ only in the starting value
        /// handed to it. Being internal static, it can be called from elsewhere in the assembly
        /// with the same null handling.
        /// </summary>
        internal static object ReadPacketType(object value, global::ProtoBuf.ProtoReader source)
        {
            // For a null value, default(Packet.Type) is passed. That is zero for an enum or
            // numeric type, or null for a reference type. A non-null value is cast, and a value of
            // another type throws InvalidCastException, as in the main switch.
            return value == null ? NetworkSerializer.Read(default(global::network.Packet.Type), source) : NetworkSerializer.Read((global::network.Packet.Type)value, source);
        }
    }


#pragma warning restore CS1591, CS0612, CS3021, IDE1006
