#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace network
{

    /// <summary>
    /// Name only sets the message name used when a schema is produced from this type. Renaming the
    /// C# class or its members changes nothing on the wire, while changing a field number or an
    /// enum number changes the bytes and splits this side from any peer that still uses the old
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Packet")]
    [global::System.Serializable]
    public class Packet : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A fresh Packet holds 0 here, and 0 is not one of the Type values, so callers set type
        /// before the packet is written. The serializer reaches this value through the property
        /// below, because the attribute sits on the property and not on the field.
        /// </summary>
        private network.Packet.Type _type;
        /// <summary>
        /// Field 1 with varint wire type, so the tag byte is 0x08 followed by the enum number as a
        /// varint: Ping (102) goes out as 08 66, while any value of 128 or more needs two bytes
        /// after the tag. IsRequired makes the serializer write the field even when the value
        /// equals the default, so every serialized Packet starts with this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public network.Packet.Type type
        {
            get { return _type; }
            // No check is made, so a cast such as (Type)116 is stored as is even though no member
            // of Type has that number.
            set { _type = value; }
        }
        /// <summary>
        /// Starts at 0 to match the DefaultValue attribute below. When an incoming message has no
        /// field 2, nothing overwrites it and id reads as 0.
        /// </summary>
        private long _id = default(long);
        /// <summary>
        /// Field 2, tag byte 0x10. Because the field is not required and its default is 0, an id of
        /// 0 is left out: Login with id 0 serializes to just 08 64, with id 5 to 08 64 10 05, so a
        /// receiver cannot tell an id of 0 from a missing one. TwosComplement is a plain varint, so
        /// 300 takes two bytes (AC 02) while a negative id such as -1 takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            // Setting 0 here gives the same bytes on the wire as never setting id at all.
            set { _id = value; }
        }
        /// <summary>
        /// Holds every field number other than 1 and 2 met while reading. It stays null until the
        /// library first asks for it with createIfMissing set, and it is part of the state that
        /// Serializable copies along with _type and _id.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so only code holding an IExtensible reference can
        /// call it. The library helper takes the field by ref so it can create and store the
        /// extension object on first use, and it returns null when createIfMissing is false and
        /// nothing has been stored yet.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// The wire value of each member is the Value in its ProtoEnum attribute, and here it
        /// equals the C# value; changing one side only would make the number sent differ from the
        /// enum's own number. Numbers run from 100 to 346 with 116, 125 and 133 unassigned, then
        /// from 500 to 506. Values up to 127 take one varint byte, and every later value takes two.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            /// <summary>
            /// Login (100) encodes as the single byte 0x64 and is followed by LoginResult (101).
            /// Many kinds after it follow this shape of a request and a Result one number higher,
            /// but the list below has several breaks in that shape.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Login", Value=100)]
            Login = 100,
            [global::ProtoBuf.ProtoEnum(Name=@"LoginResult", Value=101)]
            LoginResult = 101,
            /// <summary>
            /// Ping (102) has no PingResult, so the next number goes to JoinRoom and the
            /// request-then-Result pairs carry on from 103.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Ping", Value=102)]
            Ping = 102,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinRoom", Value=103)]
            JoinRoom = 103,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinRoomResult", Value=104)]
            JoinRoomResult = 104,
            [global::ProtoBuf.ProtoEnum(Name=@"GetRooms", Value=105)]
            GetRooms = 105,
            [global::ProtoBuf.ProtoEnum(Name=@"GetRoomsResult", Value=106)]
            GetRoomsResult = 106,
            /// <summary>
            /// RoomStateChanged (107) has no Result partner, so CreateRoom takes 108 and the pairs
            /// after it start on even numbers again.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"RoomStateChanged", Value=107)]
            RoomStateChanged = 107,
            [global::ProtoBuf.ProtoEnum(Name=@"CreateRoom", Value=108)]
            CreateRoom = 108,
            [global::ProtoBuf.ProtoEnum(Name=@"LeaveRoom", Value=109)]
            LeaveRoom = 109,
            [global::ProtoBuf.ProtoEnum(Name=@"LeaveRoomResult", Value=110)]
            LeaveRoomResult = 110,
            [global::ProtoBuf.ProtoEnum(Name=@"PlayerJoined", Value=111)]
            PlayerJoined = 111,
            [global::ProtoBuf.ProtoEnum(Name=@"PlayerLeft", Value=112)]
            PlayerLeft = 112,
            /// <summary>
            /// Say (113) is a single kind with no Result, and UpdatePushToken (114) after it has
            /// none either.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Say", Value=113)]
            Say = 113,
            [global::ProtoBuf.ProtoEnum(Name=@"UpdatePushToken", Value=114)]
            UpdatePushToken = 114,
            [global::ProtoBuf.ProtoEnum(Name=@"RoomUpdated", Value=115)]
            RoomUpdated = 115,
            /// <summary>
            /// The number 116 is not used, so SendCenterLabel follows RoomUpdated (115) with a gap
            /// of one; a value of 116 arriving or being cast to Type names no member.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SendCenterLabel", Value=117)]
            SendCenterLabel = 117,
            [global::ProtoBuf.ProtoEnum(Name=@"StartGame", Value=118)]
            StartGame = 118,
            [global::ProtoBuf.ProtoEnum(Name=@"Alert", Value=119)]
            Alert = 119,
            [global::ProtoBuf.ProtoEnum(Name=@"PlayerUpdated", Value=120)]
            PlayerUpdated = 120,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyItem", Value=121)]
            BuyItem = 121,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyItemResult", Value=122)]
            BuyItemResult = 122,
            [global::ProtoBuf.ProtoEnum(Name=@"UseItem", Value=123)]
            UseItem = 123,
            [global::ProtoBuf.ProtoEnum(Name=@"UseItemResult", Value=124)]
            UseItemResult = 124,
            /// <summary>
            /// The number 125 is not used, so FireRoomEvent follows UseItemResult (124) with a gap
            /// of one.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"FireRoomEvent", Value=126)]
            FireRoomEvent = 126,
            /// <summary>
            /// BuyChangeName (127) is the last kind whose number fits in one varint byte, 7F.
            /// BuyChangeNameColor (128) already needs two, 80 01, so a packet of that type with no
            /// id is three bytes, 08 80 01, against two for this one.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"BuyChangeName", Value=127)]
            BuyChangeName = 127,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyChangeNameColor", Value=128)]
            BuyChangeNameColor = 128,
            [global::ProtoBuf.ProtoEnum(Name=@"UpdatePlayer", Value=129)]
            UpdatePlayer = 129,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinEvent", Value=130)]
            JoinEvent = 130,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinEventResult", Value=131)]
            JoinEventResult = 131,
            [global::ProtoBuf.ProtoEnum(Name=@"MakePublic", Value=132)]
            MakePublic = 132,
            /// <summary>
            /// The number 133 is not used, so Signup follows MakePublic (132) with a gap of one,
            /// and its Result sits at 135.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Signup", Value=134)]
            Signup = 134,
            [global::ProtoBuf.ProtoEnum(Name=@"SignupResult", Value=135)]
            SignupResult = 135,
            [global::ProtoBuf.ProtoEnum(Name=@"EditRoom", Value=136)]
            EditRoom = 136,
            [global::ProtoBuf.ProtoEnum(Name=@"ClearChat", Value=137)]
            ClearChat = 137,
            /// <summary>
            /// Signaling (138) has no SignalingResult; the kind at 139 is AlertResult, which
            /// answers Alert (119) and not this one.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Signaling", Value=138)]
            Signaling = 138,
            [global::ProtoBuf.ProtoEnum(Name=@"AlertResult", Value=139)]
            AlertResult = 139,
            [global::ProtoBuf.ProtoEnum(Name=@"RefreshBottomBar", Value=140)]
            RefreshBottomBar = 140,
            [global::ProtoBuf.ProtoEnum(Name=@"WelcomeField", Value=141)]
            WelcomeField = 141,
            /// <summary>
            /// UnitJoined through UnitTouched (142 to 146) and MapObjectTouched (147) are single
            /// kinds with no Result partners, so the pattern of a request followed by its Result
            /// does not hold across this run.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"UnitJoined", Value=142)]
            UnitJoined = 142,
            [global::ProtoBuf.ProtoEnum(Name=@"UnitLeft", Value=143)]
            UnitLeft = 143,
            [global::ProtoBuf.ProtoEnum(Name=@"UnitMove", Value=144)]
            UnitMove = 144,
            [global::ProtoBuf.ProtoEnum(Name=@"UnitUpdated", Value=145)]
            UnitUpdated = 145,
            [global::ProtoBuf.ProtoEnum(Name=@"UnitTouched", Value=146)]
            UnitTouched = 146,
            [global::ProtoBuf.ProtoEnum(Name=@"MapObjectTouched", Value=147)]
            MapObjectTouched = 147,
            [global::ProtoBuf.ProtoEnum(Name=@"UseSkill", Value=148)]
            UseSkill = 148,
            [global::ProtoBuf.ProtoEnum(Name=@"UseSkillResult", Value=149)]
            UseSkillResult = 149,
            [global::ProtoBuf.ProtoEnum(Name=@"GetStats", Value=150)]
            GetStats = 150,
            [global::ProtoBuf.ProtoEnum(Name=@"GetStatsResult", Value=151)]
            GetStatsResult = 151,
            [global::ProtoBuf.ProtoEnum(Name=@"AddFriend", Value=152)]
            AddFriend = 152,
            [global::ProtoBuf.ProtoEnum(Name=@"AddFriendResult", Value=153)]
            AddFriendResult = 153,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFriends", Value=154)]
            GetFriends = 154,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFriendsResult", Value=155)]
            GetFriendsResult = 155,
            [global::ProtoBuf.ProtoEnum(Name=@"RemoveFriend", Value=156)]
            RemoveFriend = 156,
            [global::ProtoBuf.ProtoEnum(Name=@"RemoveFriendResult", Value=157)]
            RemoveFriendResult = 157,
            [global::ProtoBuf.ProtoEnum(Name=@"FollowFriend", Value=158)]
            FollowFriend = 158,
            [global::ProtoBuf.ProtoEnum(Name=@"FollowFriendResult", Value=159)]
            FollowFriendResult = 159,
            [global::ProtoBuf.ProtoEnum(Name=@"InviteFriend", Value=160)]
            InviteFriend = 160,
            [global::ProtoBuf.ProtoEnum(Name=@"InviteFriendResult", Value=161)]
            InviteFriendResult = 161,
            [global::ProtoBuf.ProtoEnum(Name=@"SearchPlayer", Value=162)]
            SearchPlayer = 162,
            [global::ProtoBuf.ProtoEnum(Name=@"SearchPlayerResult", Value=163)]
            SearchPlayerResult = 163,
            [global::ProtoBuf.ProtoEnum(Name=@"GetPlayerInfo", Value=164)]
            GetPlayerInfo = 164,
            [global::ProtoBuf.ProtoEnum(Name=@"GetPlayerInfoResult", Value=165)]
            GetPlayerInfoResult = 165,
            [global::ProtoBuf.ProtoEnum(Name=@"MessageFriend", Value=166)]
            MessageFriend = 166,
            [global::ProtoBuf.ProtoEnum(Name=@"MessageFriendResult", Value=167)]
            MessageFriendResult = 167,
            /// <summary>
            /// The number after BuyMegaphone (168) is GotMegaphone (169), not a BuyMegaphoneResult,
            /// so adding one to a request number does not always give its Result kind.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"BuyMegaphone", Value=168)]
            BuyMegaphone = 168,
            [global::ProtoBuf.ProtoEnum(Name=@"GotMegaphone", Value=169)]
            GotMegaphone = 169,
            [global::ProtoBuf.ProtoEnum(Name=@"GetClan", Value=170)]
            GetClan = 170,
            [global::ProtoBuf.ProtoEnum(Name=@"GetClanResult", Value=171)]
            GetClanResult = 171,
            [global::ProtoBuf.ProtoEnum(Name=@"DoClanFeature", Value=172)]
            DoClanFeature = 172,
            [global::ProtoBuf.ProtoEnum(Name=@"DoClanFeatureResult", Value=173)]
            DoClanFeatureResult = 173,
            /// <summary>
            /// ClanSay (174) has no Result, which shifts the pairs that follow: DestroyClan is 175
            /// and DestroyClanResult 176, so from here a request usually has an odd number and its
            /// Result an even one, the opposite of Login and LoginResult.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ClanSay", Value=174)]
            ClanSay = 174,
            [global::ProtoBuf.ProtoEnum(Name=@"DestroyClan", Value=175)]
            DestroyClan = 175,
            [global::ProtoBuf.ProtoEnum(Name=@"DestroyClanResult", Value=176)]
            DestroyClanResult = 176,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeClanDesc", Value=177)]
            ChangeClanDesc = 177,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeClanDescResult", Value=178)]
            ChangeClanDescResult = 178,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeClanNotice", Value=179)]
            ChangeClanNotice = 179,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeClanNoticeResult", Value=180)]
            ChangeClanNoticeResult = 180,
            [global::ProtoBuf.ProtoEnum(Name=@"GiveClan", Value=181)]
            GiveClan = 181,
            [global::ProtoBuf.ProtoEnum(Name=@"GiveClanResult", Value=182)]
            GiveClanResult = 182,
            [global::ProtoBuf.ProtoEnum(Name=@"SetClanRole", Value=183)]
            SetClanRole = 183,
            [global::ProtoBuf.ProtoEnum(Name=@"SetClanRoleResult", Value=184)]
            SetClanRoleResult = 184,
            [global::ProtoBuf.ProtoEnum(Name=@"CreateClan", Value=185)]
            CreateClan = 185,
            [global::ProtoBuf.ProtoEnum(Name=@"CreateClanResult", Value=186)]
            CreateClanResult = 186,
            [global::ProtoBuf.ProtoEnum(Name=@"LeaveClan", Value=187)]
            LeaveClan = 187,
            [global::ProtoBuf.ProtoEnum(Name=@"LeaveClanResult", Value=188)]
            LeaveClanResult = 188,
            [global::ProtoBuf.ProtoEnum(Name=@"InviteClan", Value=189)]
            InviteClan = 189,
            [global::ProtoBuf.ProtoEnum(Name=@"InviteClanResult", Value=190)]
            InviteClanResult = 190,
            [global::ProtoBuf.ProtoEnum(Name=@"SetWillText", Value=191)]
            SetWillText = 191,
            [global::ProtoBuf.ProtoEnum(Name=@"SetWillTextResult", Value=192)]
            SetWillTextResult = 192,
            [global::ProtoBuf.ProtoEnum(Name=@"CheckSendGiftTo", Value=193)]
            CheckSendGiftTo = 193,
            [global::ProtoBuf.ProtoEnum(Name=@"CheckSendGiftToResult", Value=194)]
            CheckSendGiftToResult = 194,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeIntroduction", Value=195)]
            ChangeIntroduction = 195,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeIntroductionResult", Value=196)]
            ChangeIntroductionResult = 196,
            [global::ProtoBuf.ProtoEnum(Name=@"Chats", Value=197)]
            Chats = 197,
            [global::ProtoBuf.ProtoEnum(Name=@"ChatsResult", Value=198)]
            ChatsResult = 198,
            [global::ProtoBuf.ProtoEnum(Name=@"ChatWrite", Value=199)]
            ChatWrite = 199,
            [global::ProtoBuf.ProtoEnum(Name=@"ChatWriteResult", Value=200)]
            ChatWriteResult = 200,
            [global::ProtoBuf.ProtoEnum(Name=@"ChatSeen", Value=201)]
            ChatSeen = 201,
            /// <summary>
            /// ChatSeen (201) is single, so StartChat takes 202 and the pairs after it start on
            /// even numbers again.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"StartChat", Value=202)]
            StartChat = 202,
            [global::ProtoBuf.ProtoEnum(Name=@"StartChatResult", Value=203)]
            StartChatResult = 203,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinChat", Value=204)]
            JoinChat = 204,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinChatResult", Value=205)]
            JoinChatResult = 205,
            [global::ProtoBuf.ProtoEnum(Name=@"LeaveChat", Value=206)]
            LeaveChat = 206,
            [global::ProtoBuf.ProtoEnum(Name=@"LeaveChatResult", Value=207)]
            LeaveChatResult = 207,
            [global::ProtoBuf.ProtoEnum(Name=@"BanClanMember", Value=208)]
            BanClanMember = 208,
            [global::ProtoBuf.ProtoEnum(Name=@"BanClanMemberResult", Value=209)]
            BanClanMemberResult = 209,
            [global::ProtoBuf.ProtoEnum(Name=@"ToggleClanSubMaster", Value=210)]
            ToggleClanSubMaster = 210,
            [global::ProtoBuf.ProtoEnum(Name=@"ToggleClanSubMasterResult", Value=211)]
            ToggleClanSubMasterResult = 211,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinClan", Value=212)]
            JoinClan = 212,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinClanResult", Value=213)]
            JoinClanResult = 213,
            /// <summary>
            /// ChatActive (214) and BuyWillText (215) are both single kinds with no Result, so
            /// GetMailbox starts the next pair at 216.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ChatActive", Value=214)]
            ChatActive = 214,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyWillText", Value=215)]
            BuyWillText = 215,
            [global::ProtoBuf.ProtoEnum(Name=@"GetMailbox", Value=216)]
            GetMailbox = 216,
            [global::ProtoBuf.ProtoEnum(Name=@"GetMailboxResult", Value=217)]
            GetMailboxResult = 217,
            [global::ProtoBuf.ProtoEnum(Name=@"ReadMail", Value=218)]
            ReadMail = 218,
            [global::ProtoBuf.ProtoEnum(Name=@"ReadMailResult", Value=219)]
            ReadMailResult = 219,
            [global::ProtoBuf.ProtoEnum(Name=@"GetEventDetails", Value=220)]
            GetEventDetails = 220,
            [global::ProtoBuf.ProtoEnum(Name=@"GetEventDetailsResult", Value=221)]
            GetEventDetailsResult = 221,
            [global::ProtoBuf.ProtoEnum(Name=@"ApplyEvent", Value=222)]
            ApplyEvent = 222,
            [global::ProtoBuf.ProtoEnum(Name=@"ApplyEventResult", Value=223)]
            ApplyEventResult = 223,
            [global::ProtoBuf.ProtoEnum(Name=@"MapObjectDetouched", Value=224)]
            MapObjectDetouched = 224,
            [global::ProtoBuf.ProtoEnum(Name=@"Toast", Value=225)]
            Toast = 225,
            [global::ProtoBuf.ProtoEnum(Name=@"ToggleClanPush", Value=226)]
            ToggleClanPush = 226,
            [global::ProtoBuf.ProtoEnum(Name=@"ToggleClanPushResult", Value=227)]
            ToggleClanPushResult = 227,
            [global::ProtoBuf.ProtoEnum(Name=@"TogglePush", Value=228)]
            TogglePush = 228,
            [global::ProtoBuf.ProtoEnum(Name=@"TogglePushResult", Value=229)]
            TogglePushResult = 229,
            [global::ProtoBuf.ProtoEnum(Name=@"LikePlayer", Value=230)]
            LikePlayer = 230,
            [global::ProtoBuf.ProtoEnum(Name=@"LikePlayerResult", Value=231)]
            LikePlayerResult = 231,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFurnitureReward", Value=232)]
            GetFurnitureReward = 232,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFurnitureRewardResult", Value=233)]
            GetFurnitureRewardResult = 233,
            [global::ProtoBuf.ProtoEnum(Name=@"RoomPlayerUpdated", Value=234)]
            RoomPlayerUpdated = 234,
            [global::ProtoBuf.ProtoEnum(Name=@"ShowEventPopup", Value=235)]
            ShowEventPopup = 235,
            [global::ProtoBuf.ProtoEnum(Name=@"ShowEventPopupResult", Value=236)]
            ShowEventPopupResult = 236,
            [global::ProtoBuf.ProtoEnum(Name=@"BanPlayer", Value=237)]
            BanPlayer = 237,
            [global::ProtoBuf.ProtoEnum(Name=@"BanPlayerResult", Value=238)]
            BanPlayerResult = 238,
            [global::ProtoBuf.ProtoEnum(Name=@"GetAchievements", Value=239)]
            GetAchievements = 239,
            [global::ProtoBuf.ProtoEnum(Name=@"GetAchievementsResult", Value=240)]
            GetAchievementsResult = 240,
            [global::ProtoBuf.ProtoEnum(Name=@"GetAchievementReward", Value=241)]
            GetAchievementReward = 241,
            [global::ProtoBuf.ProtoEnum(Name=@"GetAchievementRewardResult", Value=242)]
            GetAchievementRewardResult = 242,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyChangePetName", Value=243)]
            BuyChangePetName = 243,
            /// <summary>
            /// UnitAttacked (244) and GotGachaItems (245) are single kinds, so
            /// GetFriendRecommendation starts the next pair at 246.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"UnitAttacked", Value=244)]
            UnitAttacked = 244,
            [global::ProtoBuf.ProtoEnum(Name=@"GotGachaItems", Value=245)]
            GotGachaItems = 245,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFriendRecommendation", Value=246)]
            GetFriendRecommendation = 246,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFriendRecommendationResult", Value=247)]
            GetFriendRecommendationResult = 247,
            [global::ProtoBuf.ProtoEnum(Name=@"RecommendFriend", Value=248)]
            RecommendFriend = 248,
            [global::ProtoBuf.ProtoEnum(Name=@"RecommendFriendResult", Value=249)]
            RecommendFriendResult = 249,
            [global::ProtoBuf.ProtoEnum(Name=@"GetRecommendationReward", Value=250)]
            GetRecommendationReward = 250,
            [global::ProtoBuf.ProtoEnum(Name=@"GetRecommendationRewardResult", Value=251)]
            GetRecommendationRewardResult = 251,
            [global::ProtoBuf.ProtoEnum(Name=@"UseCoupon", Value=252)]
            UseCoupon = 252,
            [global::ProtoBuf.ProtoEnum(Name=@"UseCouponResult", Value=253)]
            UseCouponResult = 253,
            /// <summary>
            /// WaitRankGame, CancelWaitRankGame and FoundRankGame (254 to 256) form a group of
            /// three with no Result kind. The same shape comes back for hide-and-seek (295 to 297)
            /// and mafia games (298 to 300). CancelWaitRankGame at 255 encodes as FF 01.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"WaitRankGame", Value=254)]
            WaitRankGame = 254,
            [global::ProtoBuf.ProtoEnum(Name=@"CancelWaitRankGame", Value=255)]
            CancelWaitRankGame = 255,
            [global::ProtoBuf.ProtoEnum(Name=@"FoundRankGame", Value=256)]
            FoundRankGame = 256,
            [global::ProtoBuf.ProtoEnum(Name=@"GetMatchedPlayerCount", Value=257)]
            GetMatchedPlayerCount = 257,
            [global::ProtoBuf.ProtoEnum(Name=@"GetMatchedPlayerCountResult", Value=258)]
            GetMatchedPlayerCountResult = 258,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyRandombox", Value=259)]
            BuyRandombox = 259,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyRandomboxResult", Value=260)]
            BuyRandomboxResult = 260,
            [global::ProtoBuf.ProtoEnum(Name=@"GetReplayMetaInfo", Value=261)]
            GetReplayMetaInfo = 261,
            [global::ProtoBuf.ProtoEnum(Name=@"GetReplayMetaInfoResult", Value=262)]
            GetReplayMetaInfoResult = 262,
            /// <summary>
            /// PlayMoralEducation (263) and EndedMoralEducation (264) are a start and end pair, not
            /// a request and Result, and CompleteGooglePlayAchievement (265) after them is single.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"PlayMoralEducation", Value=263)]
            PlayMoralEducation = 263,
            [global::ProtoBuf.ProtoEnum(Name=@"EndedMoralEducation", Value=264)]
            EndedMoralEducation = 264,
            [global::ProtoBuf.ProtoEnum(Name=@"CompleteGooglePlayAchievement", Value=265)]
            CompleteGooglePlayAchievement = 265,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyChangeClanName", Value=266)]
            BuyChangeClanName = 266,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyChangeClanNameColor", Value=267)]
            BuyChangeClanNameColor = 267,
            [global::ProtoBuf.ProtoEnum(Name=@"PutTile", Value=268)]
            PutTile = 268,
            [global::ProtoBuf.ProtoEnum(Name=@"PutTileResult", Value=269)]
            PutTileResult = 269,
            [global::ProtoBuf.ProtoEnum(Name=@"MoveTile", Value=270)]
            MoveTile = 270,
            [global::ProtoBuf.ProtoEnum(Name=@"MoveTileResult", Value=271)]
            MoveTileResult = 271,
            [global::ProtoBuf.ProtoEnum(Name=@"TakeRewardTile", Value=272)]
            TakeRewardTile = 272,
            [global::ProtoBuf.ProtoEnum(Name=@"TakeRewardTileResult", Value=273)]
            TakeRewardTileResult = 273,
            [global::ProtoBuf.ProtoEnum(Name=@"PutWaterTile", Value=274)]
            PutWaterTile = 274,
            [global::ProtoBuf.ProtoEnum(Name=@"PutWaterTileResult", Value=275)]
            PutWaterTileResult = 275,
            [global::ProtoBuf.ProtoEnum(Name=@"UpgradeItem", Value=276)]
            UpgradeItem = 276,
            [global::ProtoBuf.ProtoEnum(Name=@"UpgradeItemResult", Value=277)]
            UpgradeItemResult = 277,
            [global::ProtoBuf.ProtoEnum(Name=@"SellItem", Value=278)]
            SellItem = 278,
            [global::ProtoBuf.ProtoEnum(Name=@"SellItemResult", Value=279)]
            SellItemResult = 279,
            [global::ProtoBuf.ProtoEnum(Name=@"FieldUpdated", Value=280)]
            FieldUpdated = 280,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFarmRooms", Value=281)]
            GetFarmRooms = 281,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFarmRoomsResult", Value=282)]
            GetFarmRoomsResult = 282,
            [global::ProtoBuf.ProtoEnum(Name=@"ToggleFarmSecret", Value=283)]
            ToggleFarmSecret = 283,
            [global::ProtoBuf.ProtoEnum(Name=@"ToggleFarmSecretResult", Value=284)]
            ToggleFarmSecretResult = 284,
            [global::ProtoBuf.ProtoEnum(Name=@"GetBingo", Value=285)]
            GetBingo = 285,
            [global::ProtoBuf.ProtoEnum(Name=@"GetBingoResult", Value=286)]
            GetBingoResult = 286,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyBingo", Value=287)]
            BuyBingo = 287,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyBingoResult", Value=288)]
            BuyBingoResult = 288,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeBingoFinalReward", Value=289)]
            ChangeBingoFinalReward = 289,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeBingoFinalRewardResult", Value=290)]
            ChangeBingoFinalRewardResult = 290,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeBingoBoard", Value=291)]
            ChangeBingoBoard = 291,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeBingoBoardResult", Value=292)]
            ChangeBingoBoardResult = 292,
            [global::ProtoBuf.ProtoEnum(Name=@"ClearNextInitializationTime", Value=293)]
            ClearNextInitializationTime = 293,
            [global::ProtoBuf.ProtoEnum(Name=@"ClearNextInitializationTimeResult", Value=294)]
            ClearNextInitializationTimeResult = 294,
            [global::ProtoBuf.ProtoEnum(Name=@"WaitHideAndSeek", Value=295)]
            WaitHideAndSeek = 295,
            [global::ProtoBuf.ProtoEnum(Name=@"CancelWaitHideAndSeek", Value=296)]
            CancelWaitHideAndSeek = 296,
            [global::ProtoBuf.ProtoEnum(Name=@"FoundHideAndSeek", Value=297)]
            FoundHideAndSeek = 297,
            [global::ProtoBuf.ProtoEnum(Name=@"WaitMafiaGame", Value=298)]
            WaitMafiaGame = 298,
            [global::ProtoBuf.ProtoEnum(Name=@"CancelWaitMafiaGame", Value=299)]
            CancelWaitMafiaGame = 299,
            /// <summary>
            /// FoundMafiaGame is 300, so a packet of this type with no id serializes as 08 AC 02:
            /// 300 minus 256 leaves 44, written with the high bit set as AC, then the remaining 2.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"FoundMafiaGame", Value=300)]
            FoundMafiaGame = 300,
            [global::ProtoBuf.ProtoEnum(Name=@"ShowTutorial", Value=301)]
            ShowTutorial = 301,
            [global::ProtoBuf.ProtoEnum(Name=@"ShowTutorialResult", Value=302)]
            ShowTutorialResult = 302,
            [global::ProtoBuf.ProtoEnum(Name=@"ClearFarm", Value=303)]
            ClearFarm = 303,
            /// <summary>
            /// ShowPocketMoneyPopup (304) and GetPocketMoney (305) carry no Result kinds, so
            /// JoinPlayerFarm starts the next pair at 306.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ShowPocketMoneyPopup", Value=304)]
            ShowPocketMoneyPopup = 304,
            [global::ProtoBuf.ProtoEnum(Name=@"GetPocketMoney", Value=305)]
            GetPocketMoney = 305,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinPlayerFarm", Value=306)]
            JoinPlayerFarm = 306,
            [global::ProtoBuf.ProtoEnum(Name=@"JoinPlayerFarmResult", Value=307)]
            JoinPlayerFarmResult = 307,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeFarmSettings", Value=308)]
            ChangeFarmSettings = 308,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeFarmSettingsResult", Value=309)]
            ChangeFarmSettingsResult = 309,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFarmGuestbook", Value=310)]
            GetFarmGuestbook = 310,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFarmGuestbookResult", Value=311)]
            GetFarmGuestbookResult = 311,
            [global::ProtoBuf.ProtoEnum(Name=@"PostFarmGuestbook", Value=312)]
            PostFarmGuestbook = 312,
            [global::ProtoBuf.ProtoEnum(Name=@"PostFarmGuestbookResult", Value=313)]
            PostFarmGuestbookResult = 313,
            [global::ProtoBuf.ProtoEnum(Name=@"DeleteFarmGuestbook", Value=314)]
            DeleteFarmGuestbook = 314,
            [global::ProtoBuf.ProtoEnum(Name=@"DeleteFarmGuestbookResult", Value=315)]
            DeleteFarmGuestbookResult = 315,
            [global::ProtoBuf.ProtoEnum(Name=@"UpdateFarmGuestbook", Value=316)]
            UpdateFarmGuestbook = 316,
            [global::ProtoBuf.ProtoEnum(Name=@"UpdateFarmGuestbookResult", Value=317)]
            UpdateFarmGuestbookResult = 317,
            [global::ProtoBuf.ProtoEnum(Name=@"GetCoinSupplyInfo", Value=318)]
            GetCoinSupplyInfo = 318,
            [global::ProtoBuf.ProtoEnum(Name=@"GetCoinSupplyInfoResult", Value=319)]
            GetCoinSupplyInfoResult = 319,
            [global::ProtoBuf.ProtoEnum(Name=@"GetCoinSupplyReward", Value=320)]
            GetCoinSupplyReward = 320,
            [global::ProtoBuf.ProtoEnum(Name=@"GetCoinSupplyRewardResult", Value=321)]
            GetCoinSupplyRewardResult = 321,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeFarmIntroduction", Value=322)]
            ChangeFarmIntroduction = 322,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeFarmIntroductionResult", Value=323)]
            ChangeFarmIntroductionResult = 323,
            [global::ProtoBuf.ProtoEnum(Name=@"GetCollectingEvent", Value=324)]
            GetCollectingEvent = 324,
            [global::ProtoBuf.ProtoEnum(Name=@"GetCollectingEventResult", Value=325)]
            GetCollectingEventResult = 325,
            /// <summary>
            /// SpawnCollectingObject (326) is single, so the touch request and its Result that
            /// follow sit at 327 and 328.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SpawnCollectingObject", Value=326)]
            SpawnCollectingObject = 326,
            [global::ProtoBuf.ProtoEnum(Name=@"TouchCollectingObject", Value=327)]
            TouchCollectingObject = 327,
            [global::ProtoBuf.ProtoEnum(Name=@"TouchCollectingObjectResult", Value=328)]
            TouchCollectingObjectResult = 328,
            [global::ProtoBuf.ProtoEnum(Name=@"VoiceJoinRoom", Value=329)]
            VoiceJoinRoom = 329,
            [global::ProtoBuf.ProtoEnum(Name=@"VoiceJoinRoomResult", Value=330)]
            VoiceJoinRoomResult = 330,
            /// <summary>
            /// VoiceLeaveRoom (331) has no Result, and VoicePlayerJoined, VoicePlayerLeft and
            /// VoiceEvent (332 to 334) are single kinds as well.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"VoiceLeaveRoom", Value=331)]
            VoiceLeaveRoom = 331,
            [global::ProtoBuf.ProtoEnum(Name=@"VoicePlayerJoined", Value=332)]
            VoicePlayerJoined = 332,
            [global::ProtoBuf.ProtoEnum(Name=@"VoicePlayerLeft", Value=333)]
            VoicePlayerLeft = 333,
            [global::ProtoBuf.ProtoEnum(Name=@"VoiceEvent", Value=334)]
            VoiceEvent = 334,
            /// <summary>
            /// RepairStateUpdated through ClearCanvas (335 to 343) are all single kinds; no Result
            /// value sits among them.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"RepairStateUpdated", Value=335)]
            RepairStateUpdated = 335,
            [global::ProtoBuf.ProtoEnum(Name=@"UnitUntouched", Value=336)]
            UnitUntouched = 336,
            [global::ProtoBuf.ProtoEnum(Name=@"ProgressStateUpdated", Value=337)]
            ProgressStateUpdated = 337,
            [global::ProtoBuf.ProtoEnum(Name=@"FieldAttack", Value=338)]
            FieldAttack = 338,
            [global::ProtoBuf.ProtoEnum(Name=@"FieldAttacked", Value=339)]
            FieldAttacked = 339,
            [global::ProtoBuf.ProtoEnum(Name=@"BrushStarted", Value=340)]
            BrushStarted = 340,
            [global::ProtoBuf.ProtoEnum(Name=@"BrushMoved", Value=341)]
            BrushMoved = 341,
            [global::ProtoBuf.ProtoEnum(Name=@"BrushEnded", Value=342)]
            BrushEnded = 342,
            [global::ProtoBuf.ProtoEnum(Name=@"ClearCanvas", Value=343)]
            ClearCanvas = 343,
            [global::ProtoBuf.ProtoEnum(Name=@"ToggleFollowing", Value=344)]
            ToggleFollowing = 344,
            [global::ProtoBuf.ProtoEnum(Name=@"ToggleFollowingResult", Value=345)]
            ToggleFollowingResult = 345,
            /// <summary>
            /// ShowProgress (346) is the highest number in the first block. TrackScene follows at
            /// 500, so every number from 347 to 499 is unassigned and names no member.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ShowProgress", Value=346)]
            ShowProgress = 346,
            /// <summary>
            /// TrackScene (500) encodes as F4 03: 500 minus 3 times 128 leaves 116, written as F4
            /// with the high bit set, then 03 for the three 128s.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"TrackScene", Value=500)]
            TrackScene = 500,
            [global::ProtoBuf.ProtoEnum(Name=@"Test", Value=501)]
            Test = 501,
            /// <summary>
            /// LoginEdge (502) and LoginEdgeResult (503) pair up as request and Result, and
            /// CheckedEdges (504) after them is single.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"LoginEdge", Value=502)]
            LoginEdge = 502,
            [global::ProtoBuf.ProtoEnum(Name=@"LoginEdgeResult", Value=503)]
            LoginEdgeResult = 503,
            [global::ProtoBuf.ProtoEnum(Name=@"CheckedEdges", Value=504)]
            CheckedEdges = 504,
            [global::ProtoBuf.ProtoEnum(Name=@"SetMainEdge", Value=505)]
            SetMainEdge = 505,
            /// <summary>
            /// SetMainEdgeResult (506) is the largest value and encodes as FA 03, so a packet of
            /// this type with no id is three bytes, 08 FA 03. Any value added up to 16383 would
            /// still fit in two varint bytes.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SetMainEdgeResult", Value=506)]
            SetMainEdgeResult = 506
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
