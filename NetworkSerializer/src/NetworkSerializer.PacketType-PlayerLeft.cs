/*
 * Hand-written protobuf-net serialization for one packet-type enum and three message classes, all
 * as static overloads on a partial TypeModel. The enum reader turns a wire integer into a
 * Packet.Type value through an explicit case table and raises an error for any number it does not
 * list. Ping, PlayerJoined and PlayerLeft each get a Write/Read pair. Each writer checks the exact
 * runtime type, emits only fields that differ from zero or null, then appends stored extension
 * data. Each reader loops over field headers, creates the object lazily, and keeps unrecognised
 * fields as extension data. PlayerJoined nests TPlayer and TRoom by calling the class's overloads
 * for those types.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class NetworkSerializer : TypeModel
{
	/// <summary>
	/// The value argument is never read; it only selects this overload. The result comes solely
	/// from the integer on the wire, matched against the case table below.
	/// </summary>
	private static network.Packet.Type Read(network.Packet.Type value, ProtoBuf.ProtoReader source)
	{
		// The enum is carried as a plain varint int32; for example, a wire value of 112 reaches
		// the case that yields PlayerLeft.
		int num = source.ReadInt32();
		// The numbering has gaps. A number with no case, such as 116, 125, 133 or anything from
		// 347 to 499, leaves the switch and reaches the enum exception below.
		switch (num)
		{
			case 100: return network.Packet.Type.Login;
			case 101: return network.Packet.Type.LoginResult;
			case 102: return network.Packet.Type.Ping;
			case 103: return network.Packet.Type.JoinRoom;
			case 104: return network.Packet.Type.JoinRoomResult;
			case 105: return network.Packet.Type.GetRooms;
			case 106: return network.Packet.Type.GetRoomsResult;
			case 107: return network.Packet.Type.RoomStateChanged;
			case 108: return network.Packet.Type.CreateRoom;
			case 109: return network.Packet.Type.LeaveRoom;
			case 110: return network.Packet.Type.LeaveRoomResult;
			case 111: return network.Packet.Type.PlayerJoined;
			case 112: return network.Packet.Type.PlayerLeft;
			case 113: return network.Packet.Type.Say;
			case 114: return network.Packet.Type.UpdatePushToken;
			case 115: return network.Packet.Type.RoomUpdated;
			// There is no case for 116, so that wire value is rejected as an unknown enum value.
			case 117: return network.Packet.Type.SendCenterLabel;
			case 118: return network.Packet.Type.StartGame;
			case 119: return network.Packet.Type.Alert;
			case 120: return network.Packet.Type.PlayerUpdated;
			case 121: return network.Packet.Type.BuyItem;
			case 122: return network.Packet.Type.BuyItemResult;
			case 123: return network.Packet.Type.UseItem;
			case 124: return network.Packet.Type.UseItemResult;
			// There is no case for 125, so that wire value is rejected.
			case 126: return network.Packet.Type.FireRoomEvent;
			case 127: return network.Packet.Type.BuyChangeName;
			case 128: return network.Packet.Type.BuyChangeNameColor;
			case 129: return network.Packet.Type.UpdatePlayer;
			case 130: return network.Packet.Type.JoinEvent;
			case 131: return network.Packet.Type.JoinEventResult;
			case 132: return network.Packet.Type.MakePublic;
			// There is no case for 133, so that wire value is rejected.
			case 134: return network.Packet.Type.Signup;
			case 135: return network.Packet.Type.SignupResult;
			case 136: return network.Packet.Type.EditRoom;
			case 137: return network.Packet.Type.ClearChat;
			case 138: return network.Packet.Type.Signaling;
			case 139: return network.Packet.Type.AlertResult;
			case 140: return network.Packet.Type.RefreshBottomBar;
			case 141: return network.Packet.Type.WelcomeField;
			case 142: return network.Packet.Type.UnitJoined;
			case 143: return network.Packet.Type.UnitLeft;
			case 144: return network.Packet.Type.UnitMove;
			case 145: return network.Packet.Type.UnitUpdated;
			case 146: return network.Packet.Type.UnitTouched;
			case 147: return network.Packet.Type.MapObjectTouched;
			case 148: return network.Packet.Type.UseSkill;
			case 149: return network.Packet.Type.UseSkillResult;
			case 150: return network.Packet.Type.GetStats;
			case 151: return network.Packet.Type.GetStatsResult;
			case 152: return network.Packet.Type.AddFriend;
			case 153: return network.Packet.Type.AddFriendResult;
			case 154: return network.Packet.Type.GetFriends;
			case 155: return network.Packet.Type.GetFriendsResult;
			case 156: return network.Packet.Type.RemoveFriend;
			case 157: return network.Packet.Type.RemoveFriendResult;
			case 158: return network.Packet.Type.FollowFriend;
			case 159: return network.Packet.Type.FollowFriendResult;
			case 160: return network.Packet.Type.InviteFriend;
			case 161: return network.Packet.Type.InviteFriendResult;
			case 162: return network.Packet.Type.SearchPlayer;
			case 163: return network.Packet.Type.SearchPlayerResult;
			case 164: return network.Packet.Type.GetPlayerInfo;
			case 165: return network.Packet.Type.GetPlayerInfoResult;
			case 166: return network.Packet.Type.MessageFriend;
			case 167: return network.Packet.Type.MessageFriendResult;
			case 168: return network.Packet.Type.BuyMegaphone;
			case 169: return network.Packet.Type.GotMegaphone;
			case 170: return network.Packet.Type.GetClan;
			case 171: return network.Packet.Type.GetClanResult;
			case 172: return network.Packet.Type.DoClanFeature;
			case 173: return network.Packet.Type.DoClanFeatureResult;
			case 174: return network.Packet.Type.ClanSay;
			case 175: return network.Packet.Type.DestroyClan;
			case 176: return network.Packet.Type.DestroyClanResult;
			case 177: return network.Packet.Type.ChangeClanDesc;
			case 178: return network.Packet.Type.ChangeClanDescResult;
			case 179: return network.Packet.Type.ChangeClanNotice;
			case 180: return network.Packet.Type.ChangeClanNoticeResult;
			case 181: return network.Packet.Type.GiveClan;
			case 182: return network.Packet.Type.GiveClanResult;
			case 183: return network.Packet.Type.SetClanRole;
			case 184: return network.Packet.Type.SetClanRoleResult;
			case 185: return network.Packet.Type.CreateClan;
			case 186: return network.Packet.Type.CreateClanResult;
			case 187: return network.Packet.Type.LeaveClan;
			case 188: return network.Packet.Type.LeaveClanResult;
			case 189: return network.Packet.Type.InviteClan;
			case 190: return network.Packet.Type.InviteClanResult;
			case 191: return network.Packet.Type.SetWillText;
			case 192: return network.Packet.Type.SetWillTextResult;
			case 193: return network.Packet.Type.CheckSendGiftTo;
			case 194: return network.Packet.Type.CheckSendGiftToResult;
			case 195: return network.Packet.Type.ChangeIntroduction;
			case 196: return network.Packet.Type.ChangeIntroductionResult;
			case 197: return network.Packet.Type.Chats;
			case 198: return network.Packet.Type.ChatsResult;
			case 199: return network.Packet.Type.ChatWrite;
			case 200: return network.Packet.Type.ChatWriteResult;
			case 201: return network.Packet.Type.ChatSeen;
			case 202: return network.Packet.Type.StartChat;
			case 203: return network.Packet.Type.StartChatResult;
			case 204: return network.Packet.Type.JoinChat;
			case 205: return network.Packet.Type.JoinChatResult;
			case 206: return network.Packet.Type.LeaveChat;
			case 207: return network.Packet.Type.LeaveChatResult;
			case 208: return network.Packet.Type.BanClanMember;
			case 209: return network.Packet.Type.BanClanMemberResult;
			case 210: return network.Packet.Type.ToggleClanSubMaster;
			case 211: return network.Packet.Type.ToggleClanSubMasterResult;
			case 212: return network.Packet.Type.JoinClan;
			case 213: return network.Packet.Type.JoinClanResult;
			case 214: return network.Packet.Type.ChatActive;
			case 215: return network.Packet.Type.BuyWillText;
			case 216: return network.Packet.Type.GetMailbox;
			case 217: return network.Packet.Type.GetMailboxResult;
			case 218: return network.Packet.Type.ReadMail;
			case 219: return network.Packet.Type.ReadMailResult;
			case 220: return network.Packet.Type.GetEventDetails;
			case 221: return network.Packet.Type.GetEventDetailsResult;
			case 222: return network.Packet.Type.ApplyEvent;
			case 223: return network.Packet.Type.ApplyEventResult;
			case 224: return network.Packet.Type.MapObjectDetouched;
			case 225: return network.Packet.Type.Toast;
			case 226: return network.Packet.Type.ToggleClanPush;
			case 227: return network.Packet.Type.ToggleClanPushResult;
			case 228: return network.Packet.Type.TogglePush;
			case 229: return network.Packet.Type.TogglePushResult;
			case 230: return network.Packet.Type.LikePlayer;
			case 231: return network.Packet.Type.LikePlayerResult;
			case 232: return network.Packet.Type.GetFurnitureReward;
			case 233: return network.Packet.Type.GetFurnitureRewardResult;
			case 234: return network.Packet.Type.RoomPlayerUpdated;
			case 235: return network.Packet.Type.ShowEventPopup;
			case 236: return network.Packet.Type.ShowEventPopupResult;
			case 237: return network.Packet.Type.BanPlayer;
			case 238: return network.Packet.Type.BanPlayerResult;
			case 239: return network.Packet.Type.GetAchievements;
			case 240: return network.Packet.Type.GetAchievementsResult;
			case 241: return network.Packet.Type.GetAchievementReward;
			case 242: return network.Packet.Type.GetAchievementRewardResult;
			case 243: return network.Packet.Type.BuyChangePetName;
			case 244: return network.Packet.Type.UnitAttacked;
			case 245: return network.Packet.Type.GotGachaItems;
			case 246: return network.Packet.Type.GetFriendRecommendation;
			case 247: return network.Packet.Type.GetFriendRecommendationResult;
			case 248: return network.Packet.Type.RecommendFriend;
			case 249: return network.Packet.Type.RecommendFriendResult;
			case 250: return network.Packet.Type.GetRecommendationReward;
			case 251: return network.Packet.Type.GetRecommendationRewardResult;
			case 252: return network.Packet.Type.UseCoupon;
			case 253: return network.Packet.Type.UseCouponResult;
			case 254: return network.Packet.Type.WaitRankGame;
			case 255: return network.Packet.Type.CancelWaitRankGame;
			case 256: return network.Packet.Type.FoundRankGame;
			case 257: return network.Packet.Type.GetMatchedPlayerCount;
			case 258: return network.Packet.Type.GetMatchedPlayerCountResult;
			case 259: return network.Packet.Type.BuyRandombox;
			case 260: return network.Packet.Type.BuyRandomboxResult;
			case 261: return network.Packet.Type.GetReplayMetaInfo;
			case 262: return network.Packet.Type.GetReplayMetaInfoResult;
			case 263: return network.Packet.Type.PlayMoralEducation;
			case 264: return network.Packet.Type.EndedMoralEducation;
			case 265: return network.Packet.Type.CompleteGooglePlayAchievement;
			case 266: return network.Packet.Type.BuyChangeClanName;
			case 267: return network.Packet.Type.BuyChangeClanNameColor;
			case 268: return network.Packet.Type.PutTile;
			case 269: return network.Packet.Type.PutTileResult;
			case 270: return network.Packet.Type.MoveTile;
			case 271: return network.Packet.Type.MoveTileResult;
			case 272: return network.Packet.Type.TakeRewardTile;
			case 273: return network.Packet.Type.TakeRewardTileResult;
			case 274: return network.Packet.Type.PutWaterTile;
			case 275: return network.Packet.Type.PutWaterTileResult;
			case 276: return network.Packet.Type.UpgradeItem;
			case 277: return network.Packet.Type.UpgradeItemResult;
			case 278: return network.Packet.Type.SellItem;
			case 279: return network.Packet.Type.SellItemResult;
			case 280: return network.Packet.Type.FieldUpdated;
			case 281: return network.Packet.Type.GetFarmRooms;
			case 282: return network.Packet.Type.GetFarmRoomsResult;
			case 283: return network.Packet.Type.ToggleFarmSecret;
			case 284: return network.Packet.Type.ToggleFarmSecretResult;
			case 285: return network.Packet.Type.GetBingo;
			case 286: return network.Packet.Type.GetBingoResult;
			case 287: return network.Packet.Type.BuyBingo;
			case 288: return network.Packet.Type.BuyBingoResult;
			case 289: return network.Packet.Type.ChangeBingoFinalReward;
			case 290: return network.Packet.Type.ChangeBingoFinalRewardResult;
			case 291: return network.Packet.Type.ChangeBingoBoard;
			case 292: return network.Packet.Type.ChangeBingoBoardResult;
			case 293: return network.Packet.Type.ClearNextInitializationTime;
			case 294: return network.Packet.Type.ClearNextInitializationTimeResult;
			case 295: return network.Packet.Type.WaitHideAndSeek;
			case 296: return network.Packet.Type.CancelWaitHideAndSeek;
			case 297: return network.Packet.Type.FoundHideAndSeek;
			case 298: return network.Packet.Type.WaitMafiaGame;
			case 299: return network.Packet.Type.CancelWaitMafiaGame;
			case 300: return network.Packet.Type.FoundMafiaGame;
			case 301: return network.Packet.Type.ShowTutorial;
			case 302: return network.Packet.Type.ShowTutorialResult;
			case 303: return network.Packet.Type.ClearFarm;
			case 304: return network.Packet.Type.ShowPocketMoneyPopup;
			case 305: return network.Packet.Type.GetPocketMoney;
			case 306: return network.Packet.Type.JoinPlayerFarm;
			case 307: return network.Packet.Type.JoinPlayerFarmResult;
			case 308: return network.Packet.Type.ChangeFarmSettings;
			case 309: return network.Packet.Type.ChangeFarmSettingsResult;
			case 310: return network.Packet.Type.GetFarmGuestbook;
			case 311: return network.Packet.Type.GetFarmGuestbookResult;
			case 312: return network.Packet.Type.PostFarmGuestbook;
			case 313: return network.Packet.Type.PostFarmGuestbookResult;
			case 314: return network.Packet.Type.DeleteFarmGuestbook;
			case 315: return network.Packet.Type.DeleteFarmGuestbookResult;
			case 316: return network.Packet.Type.UpdateFarmGuestbook;
			case 317: return network.Packet.Type.UpdateFarmGuestbookResult;
			case 318: return network.Packet.Type.GetCoinSupplyInfo;
			case 319: return network.Packet.Type.GetCoinSupplyInfoResult;
			case 320: return network.Packet.Type.GetCoinSupplyReward;
			case 321: return network.Packet.Type.GetCoinSupplyRewardResult;
			case 322: return network.Packet.Type.ChangeFarmIntroduction;
			case 323: return network.Packet.Type.ChangeFarmIntroductionResult;
			case 324: return network.Packet.Type.GetCollectingEvent;
			case 325: return network.Packet.Type.GetCollectingEventResult;
			case 326: return network.Packet.Type.SpawnCollectingObject;
			case 327: return network.Packet.Type.TouchCollectingObject;
			case 328: return network.Packet.Type.TouchCollectingObjectResult;
			case 329: return network.Packet.Type.VoiceJoinRoom;
			case 330: return network.Packet.Type.VoiceJoinRoomResult;
			case 331: return network.Packet.Type.VoiceLeaveRoom;
			case 332: return network.Packet.Type.VoicePlayerJoined;
			case 333: return network.Packet.Type.VoicePlayerLeft;
			case 334: return network.Packet.Type.VoiceEvent;
			case 335: return network.Packet.Type.RepairStateUpdated;
			case 336: return network.Packet.Type.UnitUntouched;
			case 337: return network.Packet.Type.ProgressStateUpdated;
			case 338: return network.Packet.Type.FieldAttack;
			case 339: return network.Packet.Type.FieldAttacked;
			case 340: return network.Packet.Type.BrushStarted;
			case 341: return network.Packet.Type.BrushMoved;
			case 342: return network.Packet.Type.BrushEnded;
			case 343: return network.Packet.Type.ClearCanvas;
			case 344: return network.Packet.Type.ToggleFollowing;
			case 345: return network.Packet.Type.ToggleFollowingResult;
			case 346: return network.Packet.Type.ShowProgress;
			// The table jumps from 346 to 500, so every value between them is rejected.
			case 500: return network.Packet.Type.TrackScene;
			case 501: return network.Packet.Type.Test;
			case 502: return network.Packet.Type.LoginEdge;
			case 503: return network.Packet.Type.LoginEdgeResult;
			case 504: return network.Packet.Type.CheckedEdges;
			case 505: return network.Packet.Type.SetMainEdge;
			case 506: return network.Packet.Type.SetMainEdgeResult;
		}
		// Reports the enum type together with the unrecognised number, so a newly added wire value
		// shows up as an error rather than being silently mapped.
		source.ThrowEnumException(typeof(network.Packet.Type), num);
		// Reached only if the exception call returns. It yields the enum's zero value, which the
		// case table never produces on its own.
		return default(network.Packet.Type);
	}

	/// <summary>
	/// Emits Ping as up to two fixed-width fields. A message whose timeOld and time are both zero
	/// and that has no extension data writes no bytes.
	/// </summary>
	private static void Write(network.Ping value, ProtoBuf.ProtoWriter dest)
	{
		// The type match must be exact. A derived instance is refused because this writer only
		// knows Ping's own two fields and would drop the rest.
		if (value.GetType() != typeof(network.Ping))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.Ping), value.GetType());
		}
		float timeOld = value.timeOld;
		// A zero value is skipped entirely. On read, a missing field 1 leaves timeOld at whatever
		// the new or passed-in object already holds.
		if (timeOld != 0f)
		{
			// Field 1 uses Fixed32, four raw bytes that match a float. The reader must use
			// ReadSingle for the same field.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(timeOld, dest);
		}
		double time = value.time;
		if (time != 0.0)
		{
			// Field 2 uses Fixed64, eight raw bytes for a double, paired with ReadDouble in the
			// reader.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, dest);
			ProtoBuf.ProtoWriter.WriteDouble(time, dest);
		}
		// Writes back any unknown fields captured when this object was read, so data this code
		// does not understand survives a read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Either fills a fresh Ping or merges into the one passed in. Fields present on the wire
	/// overwrite existing values; absent fields leave them as they are.
	/// </summary>
	private static network.Ping Read(network.Ping value, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns zero at the end of the message, or at the end of the current
		// sub-item when nested, which stops the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// The object is created only when the first field arrives. NoteObject registers it
			// with the reader for reference tracking before any field is assigned.
			if (value == null)
			{
				value = new network.Ping();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// If a field number repeats, each occurrence overwrites the last, so the final value
			// in the stream wins.
			switch (num)
			{
				case 1:
					value.timeOld = source.ReadSingle();
					break;
				case 2:
					value.time = source.ReadDouble();
					break;
				// Unrecognised field numbers are stored on the object rather than skipped, which
				// lets the matching Write reproduce them.
				default:
					source.AppendExtensionData(value);
					break;
			}
		}
		// An empty message still produces a new Ping instead of null. If a Ping was passed in and
		// no fields arrived, that same instance is returned unchanged.
		if (value == null)
		{
			value = new network.Ping();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes the player and the room as nested length-delimited messages in fields 1 and 2. Either
	/// one is left out when it is null.
	/// </summary>
	private static void Write(network.PlayerJoined value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(network.PlayerJoined))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.PlayerJoined), value.GetType());
		}
		network.TPlayer player = value.player;
		ProtoBuf.SubItemToken token;
		// The token is shared by both sub-items. Each StartSubItem must be closed by its own
		// EndSubItem before the next field header is written.
		if (player != null)
		{
			// WireType.String marks a length-delimited field. StartSubItem and EndSubItem bracket
			// the nested write so that its byte length can be written ahead of its content.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			token = ProtoBuf.ProtoWriter.StartSubItem(player, dest);
			// Overload resolution on the static type TPlayer picks the player writer rather than
			// recursing into this method.
			Write(player, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		network.TRoom room = value.room;
		if (room != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			token = ProtoBuf.ProtoWriter.StartSubItem(room, dest);
			// Dispatches to the TRoom overload in the same way, in field 2's own bracket.
			Write(room, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Merges into an existing PlayerJoined when one is given. Nested player and room messages are
	/// merged into the existing sub-objects instead of replacing them outright.
	/// </summary>
	private static network.PlayerJoined Read(network.PlayerJoined value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new network.PlayerJoined();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			ProtoBuf.SubItemToken token;
			switch (num)
			{
				case 1:
				{
					// StartSubItem limits the reader to the nested message's length, so the inner
					// Read loop stops at its end. EndSubItem must follow before the outer loop
					// reads its next header.
					token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing the current value.player lets the nested reader merge new fields
					// into an existing TPlayer rather than discarding it.
					network.TPlayer player = Read(value.player, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					// The field is assigned only for a non-null result, so an existing player is
					// never overwritten with null.
					if (player != null)
					{
						value.player = player;
					}
					break;
				}
				case 2:
				{
					// Field 2 follows the same bracket-and-merge pattern for the room, using the
					// TRoom reader.
					token = ProtoBuf.ProtoReader.StartSubItem(source);
					network.TRoom room = Read(value.room, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					// As with the player, a null result leaves the current room in place.
					if (room != null)
					{
						value.room = room;
					}
					break;
				}
				default:
					// Unknown fields, including nested ones of unknown layout, are kept whole as
					// extension data for Write to append later.
					source.AppendExtensionData(value);
					break;
			}
		}
		// With no fields at all, a new empty PlayerJoined is returned, so a present but empty
		// sub-message never yields null.
		if (value == null)
		{
			value = new network.PlayerJoined();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// PlayerLeft carries a single varint field. For example, playerID 300 is written as the header
	/// byte 0x08 ((1 &lt;&lt; 3) | 0) followed by the bytes 0xAC 0x02.
	/// </summary>
	private static void Write(network.PlayerLeft value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(network.PlayerLeft))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.PlayerLeft), value.GetType());
		}
		long num = value.playerID;
		// An ID of zero is not written, so readers keep their existing playerID when field 1 is
		// missing.
		if (num != 0L)
		{
			// Variant is the varint wire type. A negative long is encoded in its 64-bit
			// two's-complement form and so takes ten bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(num, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Only field 1 is understood. Every other field number is kept as extension data so that it
	/// can be re-emitted later.
	/// </summary>
	private static network.PlayerLeft Read(network.PlayerLeft value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new network.PlayerLeft();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// A field numbered 1 but sent with a different wire type still goes through ReadInt64,
			// which is left to raise the reader's own wire-type error.
			if (num == 1)
			{
				// Repeated occurrences overwrite one another, so the last playerID in the stream
				// is the one kept.
				value.playerID = source.ReadInt64();
			}
			else
			{
				source.AppendExtensionData(value);
			}
		}
		// An empty message returns a new PlayerLeft, whose playerID is whatever its constructor
		// leaves, rather than null.
		if (value == null)
		{
			value = new network.PlayerLeft();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
}
