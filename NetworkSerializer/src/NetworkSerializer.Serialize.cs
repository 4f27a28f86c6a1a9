/*
 * Reads and writes protocol messages with protobuf-net inside a custom TypeModel. Writing starts
 * when the runtime asks GetKeyImpl for a type's integer key, which comes from the knownTypes
 * lookup. Serialize then switches on that key, casts the boxed object back to its concrete type
 * and hands it to the Write overload for that type. Reading a WelcomeField walks the fields of one
 * message, recursing into overloads for the two nested messages and the repeated TUnit list, and
 * keeps any unrecognised field as extension data. Apart from knownTypes, all working state lives
 * in the reader or writer that protobuf-net passes in.
 */
using network;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;


/// <summary>
/// Binary-serializer that uses Protobuf.
/// </summary>
public sealed partial class NetworkSerializer : TypeModel
{
    /// <summary>
    /// Decodes one WelcomeField message from the reader's current position, into the instance
    /// passed in or into a new one when that is null. Fields 1 and 2 are nested messages, field 3
    /// is a repeated list of TUnit entries, and any other field number is kept as extension data.
    /// The object is created on the first field that arrives, or after the loop if none arrived, so
    /// the result is never null, even for a zero-length message.
    /// </summary>
    private static WelcomeField Read(WelcomeField instance, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields zero once the current message or sub-item has no bytes left,
        // which ends the loop. A header with field number 2, for example, selects the case that
        // reads the me member.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    // The object is created only when it is still null, so a caller-supplied
                    // instance is kept and the fields read here go into it rather than into a
                    // replacement.
                    if (instance == null)
                    {
                        instance = new network.WelcomeField();
                        // NoteObject registers the freshly built object with the reader for
                        // protobuf-net's tracking of objects created during deserialization. Every
                        // place in Read that constructs a WelcomeField pairs the constructor with
                        // this call.
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // Field 1 is length-delimited. StartSubItem limits the reader to the nested
                    // message's bytes and returns a token, and EndSubItem with that token restores
                    // the outer message's bounds. Without EndSubItem, the outer loop would keep
                    // reading under the nested limits.
                    var token = ProtoReader.StartSubItem(reader);
                    // The current field value is handed to the Read overload chosen by the static
                    // type of instance.field, so that overload receives the existing object rather
                    // than always starting from nothing.
                    var value1 = Read(instance.field, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // A null result leaves the previous value in place, so this step can set the
                    // field but never clears it.
                    if (value1 != null) instance.field = value1;
                    break;
                }
                case 2: {
                    if (instance == null)
                    {
                        instance = new network.WelcomeField();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // Field 2 follows the same sub-item and hand-over pattern as field 1, applied
                    // to the me member.
                    var token = ProtoReader.StartSubItem(reader);
                    var value2 = Read(instance.me, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value2 != null) instance.me = value2;
                    break;
                }
                case 3: {
                    if (instance == null)
                    {
                        instance = new network.WelcomeField();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // Field 3 is a repeated entry. Decoded units go into the existing units list
                    // when there is one, otherwise into a newly created list.
                    var value3 = instance.units ?? new List<network.TUnit>();
                    // The number of the header already consumed is kept so that the do-while below
                    // can ask only for further entries carrying that same number.
                    var listFieldNumber = reader.FieldNumber;
                    // A do-while is needed because the outer loop has already consumed the first
                    // entry's header, so at least one unit is always read on entering this case.
                    do {
                        var token = ProtoReader.StartSubItem(reader);
                        // Casting null to TUnit selects the TUnit overload of Read and gives it no
                        // existing object, so each element is read on its own instead of into an
                        // earlier unit.
                        var value4 = Read((TUnit)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // Entries are appended in stream order. Three consecutive entries with
                        // field number 3 produce three Add calls in one pass through this case.
                        value3.Add(value4);
                    } while (reader.TryReadFieldHeader(listFieldNumber));
                    break;
                }
                default: {
                    if (instance == null)
                    {
                        instance = new network.WelcomeField();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // AppendExtensionData stores the unrecognised field with the instance, so the
                    // object has to exist first; that is why the default branch creates it too.
                    reader.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // The instance is still null here only when the message held no fields and the caller
        // supplied no object, for example an empty sub-item.
        if (instance == null)
        {
            instance = new network.WelcomeField();
            ProtoReader.NoteObject(instance, reader);
        }
        // Returns either the supplied object or the one created here. A caller that tests the
        // result for null before assigning it always gets a value from this overload.
        return instance;
    }

    /// <summary>
    /// Maps a CLR type to this model's integer key by looking it up in knownTypes. Types missing
    /// from that lookup get -1, the value TypeModel uses to mean that the type has no key in this
    /// model.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        // TryGetValue handles both outcomes in a single lookup without throwing. A type mapped to
        // 0 returns 0, which Serialize dispatches to its first case, so only -1 marks a miss.
        return knownTypes.TryGetValue(type, out var key) ? key : -1;
    }

    /// <summary>
    /// Writes one object whose key was resolved beforehand, dispatching on the key to the Write
    /// overload for the concrete type. Each case's cast throws InvalidCastException if the key and
    /// the object's actual type disagree. Because the switch has no default branch, a key with no
    /// case writes nothing and raises no error.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        // Keys run from 0 to 293 in the case-insensitive alphabetical order of the type names,
        // with each nested Result type directly after its outer type. Inserting a type in the
        // middle would renumber every case after it, and each type's number here has to equal the
        // key GetKeyImpl returns for it, since that key selects the cast.
        switch (key)
        {
            // Key 0 is AddFriend, first in the ordering. An AddFriend object with key 0 reaches
            // its Write overload, while any other object passed with key 0 fails at the cast.
            case 0:
                Write((AddFriend)value, dest);
                break;
            case 1:
                Write((AddFriendResult)value, dest);
                break;
            case 2:
                Write((Alert)value, dest);
                break;
            case 3:
                Write((AlertResult)value, dest);
                break;
            case 4:
                Write((ApplyEvent)value, dest);
                break;
            // Nested types such as ApplyEvent.Result get their own keys and are cast to the nested
            // type, so they reach a different Write overload from their outer type ApplyEvent at
            // key 4.
            case 5:
                Write((ApplyEvent.Result)value, dest);
                break;
            case 6:
                Write((BanClanMember)value, dest);
                break;
            case 7:
                Write((BanClanMember.Result)value, dest);
                break;
            case 8:
                Write((BanPlayer)value, dest);
                break;
            case 9:
                Write((BanPlayer.Result)value, dest);
                break;
            case 10:
                Write((BrushEnded)value, dest);
                break;
            case 11:
                Write((BrushMoved)value, dest);
                break;
            case 12:
                Write((BrushStarted)value, dest);
                break;
            case 13:
                Write((BuyBingo)value, dest);
                break;
            case 14:
                Write((BuyBingo.Result)value, dest);
                break;
            case 15:
                Write((BuyChangeClanName)value, dest);
                break;
            case 16:
                Write((BuyChangeClanNameColor)value, dest);
                break;
            case 17:
                Write((BuyChangeName)value, dest);
                break;
            case 18:
                Write((BuyChangeNameColor)value, dest);
                break;
            case 19:
                Write((BuyChangePetName)value, dest);
                break;
            case 20:
                Write((BuyItem)value, dest);
                break;
            // Result types take two shapes: a separate type such as BuyItemResult at key 21, or a
            // nested one such as BuyRandombox.Result at key 24. Both are placed by their full
            // name.
            case 21:
                Write((BuyItemResult)value, dest);
                break;
            case 22:
                Write((BuyMegaphone)value, dest);
                break;
            case 23:
                Write((BuyRandombox)value, dest);
                break;
            case 24:
                Write((BuyRandombox.Result)value, dest);
                break;
            case 25:
                Write((BuyWillText)value, dest);
                break;
            case 26:
                Write((CancelWaitHideAndSeek)value, dest);
                break;
            case 27:
                Write((CancelWaitMafiaGame)value, dest);
                break;
            case 28:
                Write((CancelWaitRankGame)value, dest);
                break;
            case 29:
                Write((ChangeBingoBoard)value, dest);
                break;
            case 30:
                Write((ChangeBingoBoard.Result)value, dest);
                break;
            case 31:
                Write((ChangeBingoFinalReward)value, dest);
                break;
            case 32:
                Write((ChangeBingoFinalReward.Result)value, dest);
                break;
            case 33:
                Write((ChangeClanDesc)value, dest);
                break;
            case 34:
                Write((ChangeClanDescResult)value, dest);
                break;
            case 35:
                Write((ChangeClanNotice)value, dest);
                break;
            case 36:
                Write((ChangeClanNoticeResult)value, dest);
                break;
            case 37:
                Write((ChangeFarmIntroduction)value, dest);
                break;
            case 38:
                Write((ChangeFarmIntroduction.Result)value, dest);
                break;
            case 39:
                Write((ChangeFarmSettings)value, dest);
                break;
            case 40:
                Write((ChangeFarmSettings.Result)value, dest);
                break;
            case 41:
                Write((ChangeIntroduction)value, dest);
                break;
            case 42:
                Write((ChangeIntroduction.Result)value, dest);
                break;
            case 43:
                Write((ChatActive)value, dest);
                break;
            // Here the ordering ignores case. Chats (44) comes before Chats.Result (45) because
            // '.' sorts before 'e', and ChatSeen (46) follows them despite its capital S, because
            // "chats" sorts before "chatseen".
            case 44:
                Write((Chats)value, dest);
                break;
            case 45:
                Write((Chats.Result)value, dest);
                break;
            case 46:
                Write((ChatSeen)value, dest);
                break;
            case 47:
                Write((ChatWrite)value, dest);
                break;
            case 48:
                Write((ChatWrite.Result)value, dest);
                break;
            case 49:
                Write((CheckedEdges)value, dest);
                break;
            case 50:
                Write((CheckSendGiftTo)value, dest);
                break;
            case 51:
                Write((CheckSendGiftToResult)value, dest);
                break;
            case 52:
                Write((ClanSay)value, dest);
                break;
            case 53:
                Write((ClearCanvas)value, dest);
                break;
            case 54:
                Write((ClearChat)value, dest);
                break;
            case 55:
                Write((ClearFarm)value, dest);
                break;
            case 56:
                Write((ClearNextInitializationTime)value, dest);
                break;
            case 57:
                Write((ClearNextInitializationTime.Result)value, dest);
                break;
            case 58:
                Write((CompleteGooglePlayAchievement)value, dest);
                break;
            case 59:
                Write((CreateClan)value, dest);
                break;
            case 60:
                Write((CreateClanResult)value, dest);
                break;
            case 61:
                Write((CreateRoom)value, dest);
                break;
            case 62:
                Write((DeleteFarmGuestbook)value, dest);
                break;
            case 63:
                Write((DeleteFarmGuestbook.Result)value, dest);
                break;
            case 64:
                Write((DestroyClan)value, dest);
                break;
            case 65:
                Write((DestroyClan.Result)value, dest);
                break;
            case 66:
                Write((DoClanFeature)value, dest);
                break;
            case 67:
                Write((DoClanFeatureResult)value, dest);
                break;
            case 68:
                Write((EditRoom)value, dest);
                break;
            case 69:
                Write((EndedMoralEducation)value, dest);
                break;
            case 70:
                Write((FieldAttack)value, dest);
                break;
            case 71:
                Write((FieldAttacked)value, dest);
                break;
            case 72:
                Write((FieldUpdated)value, dest);
                break;
            case 73:
                Write((FireRoomEvent)value, dest);
                break;
            case 74:
                Write((FollowFriend)value, dest);
                break;
            case 75:
                Write((FollowFriendResult)value, dest);
                break;
            case 76:
                Write((FoundHideAndSeek)value, dest);
                break;
            case 77:
                Write((FoundMafiaGame)value, dest);
                break;
            case 78:
                Write((FoundRankGame)value, dest);
                break;
            case 79:
                Write((GetAchievementReward)value, dest);
                break;
            case 80:
                Write((GetAchievementReward.Result)value, dest);
                break;
            case 81:
                Write((GetAchievements)value, dest);
                break;
            case 82:
                Write((GetAchievements.Result)value, dest);
                break;
            case 83:
                Write((GetBingo)value, dest);
                break;
            case 84:
                Write((GetBingo.Result)value, dest);
                break;
            case 85:
                Write((GetClan)value, dest);
                break;
            case 86:
                Write((GetClanResult)value, dest);
                break;
            case 87:
                Write((GetCoinSupplyInfo)value, dest);
                break;
            case 88:
                Write((GetCoinSupplyInfo.Result)value, dest);
                break;
            case 89:
                Write((GetCoinSupplyReward)value, dest);
                break;
            case 90:
                Write((GetCoinSupplyReward.Result)value, dest);
                break;
            case 91:
                Write((GetCollectingEvent)value, dest);
                break;
            case 92:
                Write((GetCollectingEvent.Result)value, dest);
                break;
            case 93:
                Write((GetEventDetails)value, dest);
                break;
            case 94:
                Write((GetEventDetails.Result)value, dest);
                break;
            case 95:
                Write((GetFarmGuestbook)value, dest);
                break;
            case 96:
                Write((GetFarmGuestbook.Result)value, dest);
                break;
            case 97:
                Write((GetFarmRooms)value, dest);
                break;
            case 98:
                Write((GetFarmRooms.Result)value, dest);
                break;
            case 99:
                Write((GetFriendRecommendation)value, dest);
                break;
            case 100:
                Write((GetFriendRecommendation.Result)value, dest);
                break;
            case 101:
                Write((GetFriends)value, dest);
                break;
            case 102:
                Write((GetFriendsResult)value, dest);
                break;
            case 103:
                Write((GetFurnitureReward)value, dest);
                break;
            case 104:
                Write((GetFurnitureReward.Result)value, dest);
                break;
            case 105:
                Write((GetMailbox)value, dest);
                break;
            case 106:
                Write((GetMailbox.Result)value, dest);
                break;
            case 107:
                Write((GetMatchedPlayerCount)value, dest);
                break;
            case 108:
                Write((GetMatchedPlayerCount.Result)value, dest);
                break;
            case 109:
                Write((GetPlayerInfo)value, dest);
                break;
            // A separate result type whose name extends its request sorts right after it:
            // GetPlayerInfo at 109 is followed by GetPlayerInfoResult at 110, then GetPocketMoney
            // at 111.
            case 110:
                Write((GetPlayerInfoResult)value, dest);
                break;
            case 111:
                Write((GetPocketMoney)value, dest);
                break;
            case 112:
                Write((GetRecommendationReward)value, dest);
                break;
            case 113:
                Write((GetRecommendationReward.Result)value, dest);
                break;
            case 114:
                Write((GetReplayMetaInfo)value, dest);
                break;
            case 115:
                Write((GetReplayMetaInfo.Result)value, dest);
                break;
            case 116:
                Write((GetRooms)value, dest);
                break;
            case 117:
                Write((GetRoomsResult)value, dest);
                break;
            case 118:
                Write((GetStats)value, dest);
                break;
            case 119:
                Write((GetStatsResult)value, dest);
                break;
            case 120:
                Write((GiveClan)value, dest);
                break;
            case 121:
                Write((GiveClan.Result)value, dest);
                break;
            case 122:
                Write((GotGachaItems)value, dest);
                break;
            case 123:
                Write((GotMegaphone)value, dest);
                break;
            case 124:
                Write((InviteClan)value, dest);
                break;
            case 125:
                Write((InviteClanResult)value, dest);
                break;
            case 126:
                Write((InviteFriend)value, dest);
                break;
            case 127:
                Write((InviteFriendResult)value, dest);
                break;
            case 128:
                Write((JoinChat)value, dest);
                break;
            case 129:
                Write((JoinChat.Result)value, dest);
                break;
            case 130:
                Write((JoinClan)value, dest);
                break;
            case 131:
                Write((JoinClan.Result)value, dest);
                break;
            case 132:
                Write((JoinEvent)value, dest);
                break;
            case 133:
                Write((JoinEventResult)value, dest);
                break;
            case 134:
                Write((JoinPlayerFarm)value, dest);
                break;
            case 135:
                Write((JoinPlayerFarm.Result)value, dest);
                break;
            case 136:
                Write((JoinRoom)value, dest);
                break;
            case 137:
                Write((JoinRoomResult)value, dest);
                break;
            case 138:
                Write((LeaveChat)value, dest);
                break;
            case 139:
                Write((LeaveChat.Result)value, dest);
                break;
            case 140:
                Write((LeaveClan)value, dest);
                break;
            case 141:
                Write((LeaveClanResult)value, dest);
                break;
            case 142:
                Write((LeaveRoom)value, dest);
                break;
            case 143:
                Write((LeaveRoomResult)value, dest);
                break;
            case 144:
                Write((LikePlayer)value, dest);
                break;
            case 145:
                Write((LikePlayer.Result)value, dest);
                break;
            // Login, LoginEdge, LoginEdge.Result and LoginResult take keys 146 to 149. The nested
            // Result stays with LoginEdge, because "loginedge" sorts before "loginresult".
            case 146:
                Write((Login)value, dest);
                break;
            case 147:
                Write((LoginEdge)value, dest);
                break;
            case 148:
                Write((LoginEdge.Result)value, dest);
                break;
            case 149:
                Write((LoginResult)value, dest);
                break;
            case 150:
                Write((MakePublic)value, dest);
                break;
            case 151:
                Write((MapObjectDetouched)value, dest);
                break;
            case 152:
                Write((MapObjectTouched)value, dest);
                break;
            case 153:
                Write((MessageFriend)value, dest);
                break;
            case 154:
                Write((MessageFriendResult)value, dest);
                break;
            case 155:
                Write((MoveTile)value, dest);
                break;
            case 156:
                Write((MoveTile.Result)value, dest);
                break;
            case 157:
                Write((Packet)value, dest);
                break;
            // Packet and its nested Packet.Type take keys 157 and 158 and are dispatched the same
            // way as every other entry: a cast followed by the matching Write overload.
            case 158:
                Write((Packet.Type)value, dest);
                break;
            case 159:
                Write((Ping)value, dest);
                break;
            case 160:
                Write((PlayerJoined)value, dest);
                break;
            case 161:
                Write((PlayerLeft)value, dest);
                break;
            case 162:
                Write((PlayerUpdated)value, dest);
                break;
            case 163:
                Write((PlayMoralEducation)value, dest);
                break;
            case 164:
                Write((PostFarmGuestbook)value, dest);
                break;
            case 165:
                Write((PostFarmGuestbook.Result)value, dest);
                break;
            case 166:
                Write((ProgressStateUpdated)value, dest);
                break;
            case 167:
                Write((PutTile)value, dest);
                break;
            case 168:
                Write((PutTile.Result)value, dest);
                break;
            case 169:
                Write((PutWaterTile)value, dest);
                break;
            case 170:
                Write((PutWaterTile.Result)value, dest);
                break;
            case 171:
                Write((ReadMail)value, dest);
                break;
            case 172:
                Write((ReadMail.Result)value, dest);
                break;
            case 173:
                Write((RecommendFriend)value, dest);
                break;
            case 174:
                Write((RecommendFriend.Result)value, dest);
                break;
            case 175:
                Write((RefreshBottomBar)value, dest);
                break;
            case 176:
                Write((RemoveFriend)value, dest);
                break;
            case 177:
                Write((RemoveFriendResult)value, dest);
                break;
            case 178:
                Write((RepairStateUpdated)value, dest);
                break;
            case 179:
                Write((RoomPlayerUpdated)value, dest);
                break;
            case 180:
                Write((RoomStateChanged)value, dest);
                break;
            case 181:
                Write((RoomUpdated)value, dest);
                break;
            case 182:
                Write((Say)value, dest);
                break;
            case 183:
                Write((SearchPlayer)value, dest);
                break;
            case 184:
                Write((SearchPlayerResult)value, dest);
                break;
            case 185:
                Write((SellItem)value, dest);
                break;
            case 186:
                Write((SellItem.Result)value, dest);
                break;
            case 187:
                Write((SendCenterLabel)value, dest);
                break;
            case 188:
                Write((SetClanRole)value, dest);
                break;
            case 189:
                Write((SetClanRoleResult)value, dest);
                break;
            case 190:
                Write((SetMainEdge)value, dest);
                break;
            case 191:
                Write((SetMainEdge.Result)value, dest);
                break;
            case 192:
                Write((SetWillText)value, dest);
                break;
            case 193:
                Write((SetWillText.Result)value, dest);
                break;
            case 194:
                Write((ShowEventPopup)value, dest);
                break;
            case 195:
                Write((ShowEventPopup.Result)value, dest);
                break;
            case 196:
                Write((ShowPocketMoneyPopup)value, dest);
                break;
            case 197:
                Write((ShowProgress)value, dest);
                break;
            case 198:
                Write((ShowTutorial)value, dest);
                break;
            case 199:
                Write((ShowTutorial.Result)value, dest);
                break;
            case 200:
                Write((Signaling)value, dest);
                break;
            case 201:
                Write((Signup)value, dest);
                break;
            case 202:
                Write((SignupResult)value, dest);
                break;
            case 203:
                Write((SpawnCollectingObject)value, dest);
                break;
            case 204:
                Write((StartChat)value, dest);
                break;
            case 205:
                Write((StartChat.Result)value, dest);
                break;
            case 206:
                Write((StartGame)value, dest);
                break;
            // Many names from here on begin with T and sort among the other T names by their
            // following letters, so TakeRewardTile at 208 falls between TAchievement at 207 and
            // TBingo at 210.
            case 207:
                Write((TAchievement)value, dest);
                break;
            case 208:
                Write((TakeRewardTile)value, dest);
                break;
            case 209:
                Write((TakeRewardTile.Result)value, dest);
                break;
            case 210:
                Write((TBingo)value, dest);
                break;
            case 211:
                Write((TBuff)value, dest);
                break;
            case 212:
                Write((TChat)value, dest);
                break;
            case 213:
                Write((TChatMessage)value, dest);
                break;
            case 214:
                Write((TChatUser)value, dest);
                break;
            case 215:
                Write((TClan)value, dest);
                break;
            case 216:
                Write((TClanFeature)value, dest);
                break;
            case 217:
                Write((TEdge)value, dest);
                break;
            // Test at 218 sits between TEdge and TEvent because the comparison ignores case:
            // "test" sorts after "tedge" and before "tevent".
            case 218:
                Write((Test)value, dest);
                break;
            case 219:
                Write((TEvent)value, dest);
                break;
            case 220:
                Write((TField)value, dest);
                break;
            case 221:
                Write((TFieldAttackPosition)value, dest);
                break;
            case 222:
                Write((TFieldData)value, dest);
                break;
            case 223:
                Write((TFieldLayer)value, dest);
                break;
            case 224:
                Write((TGuestbook)value, dest);
                break;
            case 225:
                Write((TIceServer)value, dest);
                break;
            case 226:
                Write((TItem)value, dest);
                break;
            case 227:
                Write((TMail)value, dest);
                break;
            case 228:
                Write((TMapObject)value, dest);
                break;
            // Toast at 229 lands between TMapObject and ToggleClanPush, since "toa" sorts after
            // "tma" and before "tog".
            case 229:
                Write((Toast)value, dest);
                break;
            case 230:
                Write((ToggleClanPush)value, dest);
                break;
            case 231:
                Write((ToggleClanPush.Result)value, dest);
                break;
            case 232:
                Write((ToggleClanSubMaster)value, dest);
                break;
            case 233:
                Write((ToggleClanSubMaster.Result)value, dest);
                break;
            case 234:
                Write((ToggleFarmSecret)value, dest);
                break;
            case 235:
                Write((ToggleFarmSecret.Result)value, dest);
                break;
            case 236:
                Write((ToggleFollowing)value, dest);
                break;
            case 237:
                Write((ToggleFollowing.Result)value, dest);
                break;
            case 238:
                Write((TogglePush)value, dest);
                break;
            case 239:
                Write((TogglePush.Result)value, dest);
                break;
            case 240:
                Write((TouchCollectingObject)value, dest);
                break;
            case 241:
                Write((TouchCollectingObject.Result)value, dest);
                break;
            case 242:
                Write((TPetStat)value, dest);
                break;
            case 243:
                Write((TPlayer)value, dest);
                break;
            case 244:
                Write((TPlayerClan)value, dest);
                break;
            case 245:
                Write((TPlayerDetails)value, dest);
                break;
            case 246:
                Write((TPlayerFriend)value, dest);
                break;
            case 247:
                Write((TPlayerGame)value, dest);
                break;
            case 248:
                Write((TPlayerPrivate)value, dest);
                break;
            case 249:
                Write((TPlayerPublic)value, dest);
                break;
            case 250:
                Write((TPlayerStats)value, dest);
                break;
            case 251:
                Write((TrackScene)value, dest);
                break;
            case 252:
                Write((TReplayMetaInfo)value, dest);
                break;
            case 253:
                Write((TRoom)value, dest);
                break;
            case 254:
                Write((TRoomStub)value, dest);
                break;
            case 255:
                Write((TServer)value, dest);
                break;
            case 256:
                Write((TSkill)value, dest);
                break;
            case 257:
                Write((TStat)value, dest);
                break;
            case 258:
                Write((TTile)value, dest);
                break;
            // TUnit at key 259 is the same type whose entries Read collects from field 3 of
            // WelcomeField.
            case 259:
                Write((TUnit)value, dest);
                break;
            case 260:
                Write((TVoiceDebugEchoRemoveMyVoices)value, dest);
                break;
            case 261:
                Write((TVoiceFrame)value, dest);
                break;
            case 262:
                Write((TVoiceInfo)value, dest);
                break;
            case 263:
                Write((TVoiceInfoData)value, dest);
                break;
            case 264:
                Write((TVoiceRemove)value, dest);
                break;
            case 265:
                Write((UnitAttacked)value, dest);
                break;
            case 266:
                Write((UnitJoined)value, dest);
                break;
            case 267:
                Write((UnitLeft)value, dest);
                break;
            case 268:
                Write((UnitMove)value, dest);
                break;
            case 269:
                Write((UnitTouched)value, dest);
                break;
            case 270:
                Write((UnitUntouched)value, dest);
                break;
            case 271:
                Write((UnitUpdated)value, dest);
                break;
            case 272:
                Write((UpdateFarmGuestbook)value, dest);
                break;
            case 273:
                Write((UpdateFarmGuestbook.Result)value, dest);
                break;
            case 274:
                Write((UpdatePlayer)value, dest);
                break;
            case 275:
                Write((UpdatePushToken)value, dest);
                break;
            case 276:
                Write((UpgradeItem)value, dest);
                break;
            case 277:
                Write((UpgradeItem.Result)value, dest);
                break;
            case 278:
                Write((UseCoupon)value, dest);
                break;
            case 279:
                Write((UseCoupon.Result)value, dest);
                break;
            case 280:
                Write((UseItem)value, dest);
                break;
            case 281:
                Write((UseItemResult)value, dest);
                break;
            case 282:
                Write((UseSkill)value, dest);
                break;
            case 283:
                Write((UseSkillResult)value, dest);
                break;
            case 284:
                Write((VoiceEvent)value, dest);
                break;
            case 285:
                Write((VoiceJoinRoom)value, dest);
                break;
            case 286:
                Write((VoiceJoinRoom.Result)value, dest);
                break;
            case 287:
                Write((VoiceLeaveRoom)value, dest);
                break;
            case 288:
                Write((VoicePlayerJoined)value, dest);
                break;
            case 289:
                Write((VoicePlayerLeft)value, dest);
                break;
            case 290:
                Write((WaitHideAndSeek)value, dest);
                break;
            case 291:
                Write((WaitMafiaGame)value, dest);
                break;
            case 292:
                Write((WaitRankGame)value, dest);
                break;
            // WelcomeField takes the last key, 293. Its reading code is the Read method above, so
            // its Write overload and that method have to agree on field numbers 1 to 3 and on the
            // nesting of each field.
            case 293:
                Write((WelcomeField)value, dest);
                break;
        }
    }
}
