/*
 * Converts two player records to and from the protobuf wire format using protobuf-net's low-level
 * ProtoWriter and ProtoReader. Both Write methods emit fields in ascending field-number order and
 * skip any field that still holds its default value (zero, false, null or empty string). Nested
 * TItem values are passed to the TItem overloads of Write and Read inside length-prefixed
 * sub-items. Read accepts fields in any order, creates the player only when it is first needed,
 * and merges each field into it. Fields it does not recognise are kept as extension data, and the
 * Write methods append that data at the end so those fields are written out again.
 */
using network;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class NetworkSerializer : TypeModel
{
    /// <summary>
    /// Serialises every non-default member of a TPlayerPrivate under fixed field numbers 1 to 29.
    /// Read must use the same numbers and wire types for each member, so renumbering a field here
    /// without changing Read breaks round-tripping.
    /// </summary>
    private static void Write(TPlayerPrivate player, ProtoWriter writer)
    {
        // Only the exact TPlayerPrivate type is accepted; a derived instance reaches
        // ThrowUnexpectedSubtype, which throws instead of silently dropping the derived members.
        if (player.GetType() != typeof(TPlayerPrivate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TPlayerPrivate), player.GetType());
        }
        // Each scalar follows the same rule: a default value writes nothing at all, so a player
        // with gameMoney 0 adds no bytes for field 1. The reader then sees no field and keeps
        // whatever value the target object already had.
        int gameMoney = player.gameMoney;
        if (gameMoney != 0)
        {
            // A header is the varint of (field << 3) | wire type, so field 1 with WireType.Variant
            // (0) is the single byte 0x08.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Int32 values are written as plain varints, not zigzag, so a small positive amount
            // such as 150 takes two bytes, while any negative amount is sign-extended and always
            // takes ten.
            ProtoWriter.WriteInt32(gameMoney, writer);
        }
        int cashMoney = player.cashMoney;
        if (cashMoney != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cashMoney, writer);
        }
        int exp = player.exp;
        if (exp != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(exp, writer);
        }
        int maxEXP = player.maxEXP;
        if (maxEXP != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxEXP, writer);
        }
        // A null list and an empty list both produce no bytes, so a reader cannot tell them apart.
        List<TItem> items = player.items;
        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                TItem item = items[i];
                // Repeated fields are not packed here: every element gets its own field-5 header,
                // (5 << 3) | 2 = 42 (0x2A), followed by its own length-prefixed body.
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                // The token from StartSubItem must be handed back to EndSubItem for the same item,
                // and the calls must nest in order. The length prefix of the item is completed
                // only when EndSubItem runs.
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                // The body of each element is produced by the TItem overload of Write. That body
                // lies entirely between StartSubItem and EndSubItem, so it counts toward this
                // element's length prefix.
                NetworkSerializer.Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Int64 fields use the same non-zigzag varint encoding; for example, 300 encodes as 0xAC
        // 0x02.
        long unitDataID = player.unitDataID;
        if (unitDataID != 0L)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(unitDataID, writer);
        }
        long petDataID = player.petDataID;
        if (petDataID != 0L)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt64(petDataID, writer);
        }
        string petName = player.petName;
        // An empty string is treated as the default and skipped, like null. After a round trip
        // into a fresh object, petName therefore keeps the TPlayerPrivate default rather than a
        // value from the writer.
        if (petName != null && !(petName == ""))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(petName, writer);
        }
        string willText = player.willText;
        if (willText != null && !(willText == ""))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(willText, writer);
        }
        bool willEnabled = player.willEnabled;
        // Booleans are written only when true, so every bool field that appears on the wire
        // carries the value 1.
        if (willEnabled)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(willEnabled, writer);
        }
        long willMoney = player.willMoney;
        if (willMoney != 0L)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt64(willMoney, writer);
        }
        bool promotion1 = player.promotion1;
        if (promotion1)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(promotion1, writer);
        }
        bool promotion2 = player.promotion2;
        if (promotion2)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(promotion2, writer);
        }
        bool promotion3 = player.promotion3;
        if (promotion3)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(promotion3, writer);
        }
        int escapeCounter = player.escapeCounter;
        if (escapeCounter != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(escapeCounter, writer);
        }
        long escapedAt = player.escapedAt;
        if (escapedAt != 0L)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt64(escapedAt, writer);
        }
        bool badgeEvent = player.badgeEvent;
        if (badgeEvent)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(badgeEvent, writer);
        }
        bool firstCachePurchase = player.firstCachePurchase;
        if (firstCachePurchase)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(firstCachePurchase, writer);
        }
        bool isWaitLadder = player.isWaitLadder;
        if (isWaitLadder)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isWaitLadder, writer);
        }
        // From field 16 upward the header needs two bytes: (20 << 3) | 0 = 160 encodes as 0xA0
        // 0x01.
        long nextRandomboxAvailableAt = player.nextRandomboxAvailableAt;
        if (nextRandomboxAvailableAt != 0L)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt64(nextRandomboxAvailableAt, writer);
        }
        long bannedUntilAt = player.bannedUntilAt;
        if (bannedUntilAt != 0L)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt64(bannedUntilAt, writer);
        }
        long nextMoralEducationAvailableAt = player.nextMoralEducationAvailableAt;
        if (nextMoralEducationAvailableAt != 0L)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt64(nextMoralEducationAvailableAt, writer);
        }
        long coinSupplyGiftLevel = player.coinSupplyGiftLevel;
        if (coinSupplyGiftLevel != 0L)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt64(coinSupplyGiftLevel, writer);
        }
        bool coinSupplyCoinFull = player.coinSupplyCoinFull;
        if (coinSupplyCoinFull)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(coinSupplyCoinFull, writer);
        }
        int bingoPoints = player.bingoPoints;
        if (bingoPoints != 0)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bingoPoints, writer);
        }
        bool rubyShopEvent1 = player.rubyShopEvent1;
        if (rubyShopEvent1)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(rubyShopEvent1, writer);
        }
        bool rubyShopEvent2 = player.rubyShopEvent2;
        if (rubyShopEvent2)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(rubyShopEvent2, writer);
        }
        bool rubyShopEvent3 = player.rubyShopEvent3;
        if (rubyShopEvent3)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(rubyShopEvent3, writer);
        }
        bool rubyShopEvent4 = player.rubyShopEvent4;
        if (rubyShopEvent4)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(rubyShopEvent4, writer);
        }
        // Appends any unknown fields that an earlier Read stored on this object, so fields this
        // code does not model survive a read-then-write cycle.
        ProtoWriter.AppendExtensionData(player, writer);
    }
    /// <summary>
    /// Reads field headers until the current message or sub-item ends, assigning each known field
    /// into player. If player is passed in, values are merged into that instance. If it is null, a
    /// new instance is created the first time anything is needed, and at the latest just before
    /// returning.
    /// </summary>
    private static TPlayerPrivate Read(TPlayerPrivate player, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the enclosing message or sub-item, which ends
        // the loop. The stream does not need to follow the Write order.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // Each case repeats this lazy creation. NoteObject registers the new object
                    // with the reader right away, before any field is assigned, for the reader's
                    // object tracking.
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate;
                        player = (tPlayerPrivate = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate, reader);
                    }
                    // If a scalar field appears more than once, each occurrence overwrites the
                    // previous one, so the last value wins.
                    player.gameMoney = reader.ReadInt32();
                    continue;
                case 2:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate2;
                        player = (tPlayerPrivate2 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate2, reader);
                    }
                    player.cashMoney = reader.ReadInt32();
                    continue;
                case 3:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate3;
                        player = (tPlayerPrivate3 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate3, reader);
                    }
                    player.exp = reader.ReadInt32();
                    continue;
                case 4:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate4;
                        player = (tPlayerPrivate4 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate4, reader);
                    }
                    player.maxEXP = reader.ReadInt32();
                    continue;
                case 5:
                    {
                        if (player == null)
                        {
                            TPlayerPrivate tPlayerPrivate5;
                            player = (tPlayerPrivate5 = new TPlayerPrivate());
                            ProtoReader.NoteObject(tPlayerPrivate5, reader);
                        }
                        List<TItem> items;
                        // Items are appended to an existing list, not replacing it. When merging
                        // into an object that already holds two items, a stream with three more
                        // items leaves the list local `items` with five entries.
                        if ((items = player.items) == null)
                        {
                            items = new List<TItem>();
                        }
                        // The field number is captured so that TryReadFieldHeader only consumes
                        // the next header if it is field 5 again. A run of consecutive items is
                        // read in one pass. A field-5 entry that comes after some other field
                        // re-enters this case instead.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Passing null makes the TItem overload of Read build a fresh item for
                            // every element. Existing items are never merged into.
                            TItem item = NetworkSerializer.Read((TItem)null, reader);
                            // EndSubItem must be called with the token from the matching
                            // StartSubItem. It also moves the reader to the end of the item, so
                            // the next header is read from the right place.
                            ProtoReader.EndSubItem(token, reader);
                            items.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 6:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate6;
                        player = (tPlayerPrivate6 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate6, reader);
                    }
                    player.unitDataID = reader.ReadInt64();
                    continue;
                case 7:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate7;
                        player = (tPlayerPrivate7 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate7, reader);
                    }
                    player.petDataID = reader.ReadInt64();
                    continue;
                case 8:
                    {
                        if (player == null)
                        {
                            TPlayerPrivate tPlayerPrivate8;
                            player = (tPlayerPrivate8 = new TPlayerPrivate());
                            ProtoReader.NoteObject(tPlayerPrivate8, reader);
                        }
                        // The null check leaves the current petName in place when ReadString
                        // yields null. An empty string on the wire still replaces it.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            player.petName = text;
                        }
                        continue;
                    }
                case 9:
                    {
                        if (player == null)
                        {
                            TPlayerPrivate tPlayerPrivate9;
                            player = (tPlayerPrivate9 = new TPlayerPrivate());
                            ProtoReader.NoteObject(tPlayerPrivate9, reader);
                        }
                        // Handled the same way as petName, but for willText under field 9.
                        string text2 = reader.ReadString();
                        if (text2 != null)
                        {
                            player.willText = text2;
                        }
                        continue;
                    }
                case 10:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate10;
                        player = (tPlayerPrivate10 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate10, reader);
                    }
                    // Boolean fields are assigned whatever ReadBoolean returns, so a false sent
                    // explicitly by another writer still clears a true already on the object.
                    player.willEnabled = reader.ReadBoolean();
                    continue;
                case 11:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate11;
                        player = (tPlayerPrivate11 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate11, reader);
                    }
                    player.willMoney = reader.ReadInt64();
                    continue;
                case 12:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate12;
                        player = (tPlayerPrivate12 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate12, reader);
                    }
                    player.promotion1 = reader.ReadBoolean();
                    continue;
                case 13:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate13;
                        player = (tPlayerPrivate13 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate13, reader);
                    }
                    player.promotion2 = reader.ReadBoolean();
                    continue;
                case 14:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate14;
                        player = (tPlayerPrivate14 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate14, reader);
                    }
                    player.promotion3 = reader.ReadBoolean();
                    continue;
                case 15:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate15;
                        player = (tPlayerPrivate15 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate15, reader);
                    }
                    player.escapeCounter = reader.ReadInt32();
                    continue;
                case 16:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate16;
                        player = (tPlayerPrivate16 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate16, reader);
                    }
                    player.escapedAt = reader.ReadInt64();
                    continue;
                case 17:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate17;
                        player = (tPlayerPrivate17 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate17, reader);
                    }
                    player.badgeEvent = reader.ReadBoolean();
                    continue;
                case 18:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate18;
                        player = (tPlayerPrivate18 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate18, reader);
                    }
                    player.firstCachePurchase = reader.ReadBoolean();
                    continue;
                case 19:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate19;
                        player = (tPlayerPrivate19 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate19, reader);
                    }
                    player.isWaitLadder = reader.ReadBoolean();
                    continue;
                case 20:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate20;
                        player = (tPlayerPrivate20 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate20, reader);
                    }
                    player.nextRandomboxAvailableAt = reader.ReadInt64();
                    continue;
                case 21:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate21;
                        player = (tPlayerPrivate21 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate21, reader);
                    }
                    player.bannedUntilAt = reader.ReadInt64();
                    continue;
                case 22:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate22;
                        player = (tPlayerPrivate22 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate22, reader);
                    }
                    player.nextMoralEducationAvailableAt = reader.ReadInt64();
                    continue;
                case 23:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate23;
                        player = (tPlayerPrivate23 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate23, reader);
                    }
                    player.coinSupplyGiftLevel = reader.ReadInt64();
                    continue;
                case 24:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate24;
                        player = (tPlayerPrivate24 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate24, reader);
                    }
                    player.coinSupplyCoinFull = reader.ReadBoolean();
                    continue;
                case 25:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate25;
                        player = (tPlayerPrivate25 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate25, reader);
                    }
                    player.bingoPoints = reader.ReadInt32();
                    continue;
                case 26:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate26;
                        player = (tPlayerPrivate26 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate26, reader);
                    }
                    player.rubyShopEvent1 = reader.ReadBoolean();
                    continue;
                case 27:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate27;
                        player = (tPlayerPrivate27 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate27, reader);
                    }
                    player.rubyShopEvent2 = reader.ReadBoolean();
                    continue;
                case 28:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate28;
                        player = (tPlayerPrivate28 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate28, reader);
                    }
                    player.rubyShopEvent3 = reader.ReadBoolean();
                    continue;
                case 29:
                    if (player == null)
                    {
                        TPlayerPrivate tPlayerPrivate29;
                        player = (tPlayerPrivate29 = new TPlayerPrivate());
                        ProtoReader.NoteObject(tPlayerPrivate29, reader);
                    }
                    player.rubyShopEvent4 = reader.ReadBoolean();
                    continue;
            }
            // Field numbers not handled above, such as 30 or anything a newer writer adds, end up
            // here. The player is created if needed, then AppendExtensionData keeps the raw field
            // on it, so the Write methods can emit it again.
            if (player == null)
            {
                TPlayerPrivate tPlayerPrivate30;
                player = (tPlayerPrivate30 = new TPlayerPrivate());
                ProtoReader.NoteObject(tPlayerPrivate30, reader);
            }
            reader.AppendExtensionData(player);
        }
        // A message with no fields at all, for example a zero-length sub-item, still yields a new
        // default TPlayerPrivate rather than null when the caller passed null.
        if (player == null)
        {
            TPlayerPrivate tPlayerPrivate31;
            player = (tPlayerPrivate31 = new TPlayerPrivate());
            ProtoReader.NoteObject(tPlayerPrivate31, reader);
        }
        return player;
    }
    /// <summary>
    /// Serialises the non-default members of a TPlayerPublic. It uses the same header,
    /// default-skipping and sub-item rules as the TPlayerPrivate writer. The field numbers run from
    /// 1 to 33 but are not contiguous, because 7, 9 and 10 are never emitted by this method.
    /// </summary>
    private static void Write(TPlayerPublic player, ProtoWriter writer)
    {
        // As in the private writer, anything but the exact TPlayerPublic type throws before a
        // single byte is written.
        if (player.GetType() != typeof(TPlayerPublic))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TPlayerPublic), player.GetType());
        }
        // Field 1 uses WireType.String: the header byte is (1 << 3) | 2 = 0x0A, followed by the
        // UTF-8 byte length as a varint and then the bytes.
        string name = player.name;
        if (name != null && !(name == ""))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        // Unsigned values are plain varints, so a small nameColor such as 5 takes one byte, while
        // 0xFFFFFFFF takes five. Zero is skipped like the other defaults.
        uint nameColor = player.nameColor;
        if (nameColor != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nameColor, writer);
        }
        int level = player.level;
        if (level != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }
        int kills = player.kills;
        if (kills != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(kills, writer);
        }
        int survivals = player.survivals;
        if (survivals != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(survivals, writer);
        }
        int rescues = player.rescues;
        if (rescues != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rescues, writer);
        }
        // lastConnectedAt uses field 8, and the next member written uses 11. These numbers must
        // match whatever reader decodes TPlayerPublic, not their position in this method.
        long lastConnectedAt = player.lastConnectedAt;
        if (lastConnectedAt != 0L)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt64(lastConnectedAt, writer);
        }
        int escapes = player.escapes;
        if (escapes != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(escapes, writer);
        }
        // clanName follows the same rule as name: null and "" both produce no field 12.
        string clanName = player.clanName;
        if (clanName != null && !(clanName == ""))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(clanName, writer);
        }
        uint clanNameColor = player.clanNameColor;
        if (clanNameColor != 0u)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(clanNameColor, writer);
        }
        // Single TItem members are written as one length-prefixed sub-item when non-null and
        // skipped entirely when null. Unlike the private writer's items, there is no list and at
        // most one occurrence per field.
        TItem avatar = player.avatar;
        if (avatar != null)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            // Each sub-item block declares its own token variable inside its if-block, so the
            // start and end calls of different members cannot be mixed up.
            SubItemToken token = ProtoWriter.StartSubItem(avatar, writer);
            NetworkSerializer.Write(avatar, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        TItem pet = player.pet;
        if (pet != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(pet, writer);
            NetworkSerializer.Write(pet, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        string introduction = player.introduction;
        if (introduction != null && !(introduction == ""))
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(introduction, writer);
        }
        // avatarUnitID is a separate Int64 field from the avatar sub-item, and each is written or
        // skipped on its own default rule. One can appear without the other.
        long avatarUnitID = player.avatarUnitID;
        if (avatarUnitID != 0L)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt64(avatarUnitID, writer);
        }
        long petUnitID = player.petUnitID;
        if (petUnitID != 0L)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt64(petUnitID, writer);
        }
        // nameTag and nameTagID, like avatar and avatarUnitID, are independent fields, 19 and 21,
        // with separate null and zero checks.
        TItem nameTag = player.nameTag;
        if (nameTag != null)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(nameTag, writer);
            NetworkSerializer.Write(nameTag, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        TItem avatarTrail = player.avatarTrail;
        if (avatarTrail != null)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(avatarTrail, writer);
            NetworkSerializer.Write(avatarTrail, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        long nameTagID = player.nameTagID;
        if (nameTagID != 0L)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt64(nameTagID, writer);
        }
        TItem madAvatar = player.madAvatar;
        if (madAvatar != null)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(madAvatar, writer);
            NetworkSerializer.Write(madAvatar, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // nameItalic only appears on the wire when true, using header (23 << 3) | 0 = 184, encoded
        // as 0xB8 0x01.
        bool nameItalic = player.nameItalic;
        if (nameItalic)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(nameItalic, writer);
        }
        // The ladder counters, fields 24 to 28, are each skipped when zero. A negative rating
        // would be written as a ten-byte sign-extended varint.
        int ladderRating = player.ladderRating;
        if (ladderRating != 0)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ladderRating, writer);
        }
        int ladderRankEmblem = player.ladderRankEmblem;
        if (ladderRankEmblem != 0)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ladderRankEmblem, writer);
        }
        int ladderWins = player.ladderWins;
        if (ladderWins != 0)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ladderWins, writer);
        }
        int ladderLoses = player.ladderLoses;
        if (ladderLoses != 0)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ladderLoses, writer);
        }
        int ladderEscapes = player.ladderEscapes;
        if (ladderEscapes != 0)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ladderEscapes, writer);
        }
        // avatarEffect and avatarChatBalloon, fields 29 and 30, use the same sub-item path through
        // the TItem overload of Write.
        TItem avatarEffect = player.avatarEffect;
        if (avatarEffect != null)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(avatarEffect, writer);
            NetworkSerializer.Write(avatarEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        TItem avatarChatBalloon = player.avatarChatBalloon;
        if (avatarChatBalloon != null)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(avatarChatBalloon, writer);
            NetworkSerializer.Write(avatarChatBalloon, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int mafiaPlayCount = player.mafiaPlayCount;
        if (mafiaPlayCount != 0)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mafiaPlayCount, writer);
        }
        // isNewbie is written only when true. A false value is indistinguishable on the wire from
        // a record that never set it.
        bool isNewbie = player.isNewbie;
        if (isNewbie)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isNewbie, writer);
        }
        // emblem, field 33, is the highest number written here and is emitted last. Its header
        // needs two bytes: (33 << 3) | 2 = 266, encoded as 0x8A 0x02.
        TItem emblem = player.emblem;
        if (emblem != null)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(emblem, writer);
            NetworkSerializer.Write(emblem, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields stored on this player are appended after all modelled fields. If they
        // repeat a number handled above, the reader will apply the later value.
        ProtoWriter.AppendExtensionData(player, writer);
    }
}
