/*
 * Reads and writes several network message types in the protobuf wire format on top of
 * protobuf-net's ProtoReader and ProtoWriter, one field at a time. Each Read loops over field
 * headers, creates its target object when the first field arrives, dispatches on the field number
 * and keeps unrecognised fields as extension data. Each Write refuses subtypes, skips fields that
 * hold their default value, and finishes by appending the stored extension data, so unknown fields
 * survive a read-then-write round trip. Nested messages are bracketed by StartSubItem/EndSubItem
 * and handed to the Read or Write overload for their type, which overload resolution picks by the
 * argument's static type.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class NetworkSerializer : TypeModel {
    #region Type: network.TPlayerPublic
    /// <summary>
    /// Merges the stream into the given instance when one is passed, so fields missing from the
    /// stream keep their earlier values; with null it builds a new object. Numbers the switch does
    /// not list (7, 9, 10 and anything above 33) fall through to the default branch and are kept as
    /// extension data.
    /// </summary>
    private static network.TPlayerPublic Read(network.TPlayerPublic value, ProtoReader source) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; within a nested item that end is the limit set by StartSubItem.
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1:
                // Every case repeats this lazy creation because the object is only made once a
                // field actually arrives; NoteObject registers the new instance with the reader
                // before any of its members are filled.
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    string tmp1 = source.ReadString();
                    // The null check means a string the reader yields as null leaves the existing
                    // name untouched instead of clearing it.
                    if (tmp1 != null) {value.name = tmp1;}
                }
                break;
            case 2:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    // Colours are read as unsigned 32-bit varints, so values with the top bit set
                    // stay positive here.
                    value.nameColor = source.ReadUInt32();
                }
                break;
            case 3:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.level = source.ReadInt32();
                }
                break;
            case 4:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.kills = source.ReadInt32();
                }
                break;
            case 5:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.survivals = source.ReadInt32();
                }
                break;
            case 6:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.rescues = source.ReadInt32();
                }
                break;
            case 8:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    // Read as a 64-bit varint, so the full long range round-trips through this
                    // field.
                    value.lastConnectedAt = source.ReadInt64();
                }
                break;
            case 11:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.escapes = source.ReadInt32();
                }
                break;
            case 12:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    string tmp10 = source.ReadString();
                    if (tmp10 != null) {value.clanName = tmp10;}
                }
                break;
            case 13:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.clanNameColor = source.ReadUInt32();
                }
                break;
            case 14:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    // The current avatar is passed in so the nested Read merges into it.
                    // StartSubItem limits the reader to the nested message's length so its loop
                    // stops there, and the token must go back to EndSubItem before this loop reads
                    // again.
                    network.TItem value1 = value.avatar;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    value1 = Read(value1, source);
                    ProtoReader.EndSubItem(token, source);
                    // Because the nested Read creates an object even for an empty sub-message,
                    // this check only keeps an existing avatar if that Read returned null.
                    if (value1 != null) {value.avatar = value1;}
                }
                break;
            case 15:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    network.TItem value2 = value.pet;
                    SubItemToken token1 = ProtoReader.StartSubItem(source);
                    value2 = Read(value2, source);
                    ProtoReader.EndSubItem(token1, source);
                    if (value2 != null) {value.pet = value2;}
                }
                break;
            case 16:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    string tmp15 = source.ReadString();
                    if (tmp15 != null) {value.introduction = tmp15;}
                }
                break;
            case 17:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.avatarUnitID = source.ReadInt64();
                }
                break;
            case 18:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.petUnitID = source.ReadInt64();
                }
                break;
            case 19:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    // Same merge pattern as the avatar: the existing nameTag, if any, is updated
                    // in place by the nested read.
                    network.TItem value3 = value.nameTag;
                    SubItemToken token2 = ProtoReader.StartSubItem(source);
                    value3 = Read(value3, source);
                    ProtoReader.EndSubItem(token2, source);
                    if (value3 != null) {value.nameTag = value3;}
                }
                break;
            case 20:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    network.TItem value4 = value.avatarTrail;
                    SubItemToken token3 = ProtoReader.StartSubItem(source);
                    value4 = Read(value4, source);
                    ProtoReader.EndSubItem(token3, source);
                    if (value4 != null) {value.avatarTrail = value4;}
                }
                break;
            case 21:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.nameTagID = source.ReadInt64();
                }
                break;
            case 22:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    network.TItem value5 = value.madAvatar;
                    SubItemToken token4 = ProtoReader.StartSubItem(source);
                    value5 = Read(value5, source);
                    ProtoReader.EndSubItem(token4, source);
                    if (value5 != null) {value.madAvatar = value5;}
                }
                break;
            case 23:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    // A varint boolean; any non-zero value on the wire reads as true.
                    value.nameItalic = source.ReadBoolean();
                }
                break;
            case 24:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.ladderRating = source.ReadInt32();
                }
                break;
            case 25:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.ladderRankEmblem = source.ReadInt32();
                }
                break;
            case 26:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.ladderWins = source.ReadInt32();
                }
                break;
            case 27:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.ladderLoses = source.ReadInt32();
                }
                break;
            case 28:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.ladderEscapes = source.ReadInt32();
                }
                break;
            case 29:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    network.TItem value6 = value.avatarEffect;
                    SubItemToken token5 = ProtoReader.StartSubItem(source);
                    value6 = Read(value6, source);
                    ProtoReader.EndSubItem(token5, source);
                    if (value6 != null) {value.avatarEffect = value6;}
                }
                break;
            case 30:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    network.TItem value7 = value.avatarChatBalloon;
                    SubItemToken token6 = ProtoReader.StartSubItem(source);
                    value7 = Read(value7, source);
                    ProtoReader.EndSubItem(token6, source);
                    if (value7 != null) {value.avatarChatBalloon = value7;}
                }
                break;
            case 31:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.mafiaPlayCount = source.ReadInt32();
                }
                break;
            case 32:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    value.isNewbie = source.ReadBoolean();
                }
                break;
            case 33:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                {
                    network.TItem value8 = value.emblem;
                    SubItemToken token7 = ProtoReader.StartSubItem(source);
                    value8 = Read(value8, source);
                    ProtoReader.EndSubItem(token7, source);
                    if (value8 != null) {value.emblem = value8;}
                }
                break;
            // AppendExtensionData needs a target object, so the instance is created first even
            // when the unknown field is the only one present. For example, a stream holding only
            // field 9 still yields a new TPlayerPublic whose extension data carries that field.
            default:
                if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
                break;
            }
        }
    
        // A zero-length message produces no headers at all, so this final check makes the result a
        // fresh instance instead of null.
        if (value == null) { value = new network.TPlayerPublic(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion

    #region Type: network.TPlayerStats
    /// <summary>
    /// Writes the stats list as repeated field 1, one length-delimited record per element, followed
    /// by any stored extension data.
    /// </summary>
    private static void Write(network.TPlayerStats value, ProtoWriter writer) {
        // Only the exact type is accepted; an instance of a derived class goes to
        // ThrowUnexpectedSubtype instead of being written partially.
        if ((value).GetType() != typeof(network.TPlayerStats)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.TPlayerStats), (value).GetType());
        }
        { /* Writing field: stats */
            System.Collections.Generic.List<network.TStat> tmp = (value).stats;
            if (tmp != null) {
                foreach (network.TStat tmp2 in tmp) {
                    // WireType.String marks a length-prefixed record. Each element gets its own
                    // header, so three stats produce three separate field-1 entries.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(tmp2, writer);
                    Write(tmp2, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // extension
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads field 1 as a run of TStat sub-messages and routes anything else to extension data.
    /// </summary>
    private static network.TPlayerStats Read(network.TPlayerStats value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1:
                if (value == null) { value = new network.TPlayerStats(); ProtoReader.NoteObject(value, source); }
                {
                    // Starts from the instance's current list, so reading into an object that
                    // already holds stats appends to them instead of replacing them.
                    System.Collections.Generic.List<network.TStat> field1 = (value).stats;
                    if (field1 == null) field1 = new System.Collections.Generic.List<network.TStat>();
                    // The current field number is saved so TryReadFieldHeader only consumes the
                    // next header when it is the same field, letting the do-while read one
                    // adjacent run of elements.
                    int num = source.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each element is read into null, so the nested Read always builds a new
                        // TStat rather than merging into an existing one.
                        network.TStat tmp2 = Read(((network.TStat)null), source);
                        ProtoReader.EndSubItem(token, source);
                        // If field 1 shows up again later, after some other field, case 1 runs
                        // once more and keeps appending to the list.
                        field1.Add(tmp2);
                    } while (source.TryReadFieldHeader(num));
                }
                break;
            default:
                if (value == null) { value = new network.TPlayerStats(); ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
                break;
            }
        }
    
        if (value == null) { value = new network.TPlayerStats(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion

    #region Type: network.TrackScene
    /// <summary>
    /// Writes the scene's name as field 1 when it is non-empty, then any extension data.
    /// </summary>
    private static void Write(network.TrackScene value, ProtoWriter writer) {
        if ((value).GetType() != typeof(network.TrackScene)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.TrackScene), (value).GetType());
        }

        // Field name {Field=name, State(Version=1, Value=System.String, Presence=Default)}
        { /* Writing field: name */
            string tmp = (value).name;
            // Both null and "" are skipped, so an empty name is not sent and the reader leaves
            // name at whatever the constructor set.
            if (tmp != null && tmp != "") {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }
        // extension
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Same lazy-create and merge loop as the other readers; its only known field is name, number
    /// 1.
    /// </summary>
    private static network.TrackScene Read(network.TrackScene value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1:
                if (value == null) { value = new network.TrackScene(); ProtoReader.NoteObject(value, source); }
                {
                    string tmp1 = source.ReadString();
                    if (tmp1 != null) {value.name = tmp1;}
                }
                break;
            default:
                if (value == null) { value = new network.TrackScene(); ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
                break;
            }
        }
    
        if (value == null) { value = new network.TrackScene(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion

    #region Type: network.TReplayMetaInfo
    /// <summary>
    /// Writes the three scalars in ascending field order, skipping each that is zero, so an
    /// all-zero instance emits only its extension data.
    /// </summary>
    private static void Write(network.TReplayMetaInfo value, ProtoWriter writer) {
        if ((value).GetType() != typeof(network.TReplayMetaInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.TReplayMetaInfo), (value).GetType());
        }

        // Field id {Field=id, State(Version=1, Value=System.Int64, Presence=Default)}
        { /* Writing field: id */
            long tmp = (value).id;
            // Zero is treated as absent, so zero and "not set" look the same to the reader. With
            // id = 5 this emits the header byte 0x08 (field 1 shifted left by 3, wire type 0)
            // followed by 0x05.
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(tmp, writer);
            }
        }

        // Field mode {Field=mode, State(Version=1, Value=System.Int32, Presence=Default)}
        { /* Writing field: mode */
            int tmp = (value).mode;
            if (tmp != 0) {
                // Field 2 varint gives header byte 0x10. A negative mode passed to WriteInt32 is
                // sign-extended to ten varint bytes under the protobuf encoding.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        // Field createdAt {Field=createdAt, State(Version=1, Value=System.Int64, Presence=Default)}
        { /* Writing field: createdAt */
            long tmp = (value).createdAt;
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt64(tmp, writer);
            }
        }
        // extension
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads id, mode and createdAt by number. A field that appears twice is simply assigned twice,
    /// so the last value wins.
    /// </summary>
    private static network.TReplayMetaInfo Read(network.TReplayMetaInfo value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1:
                if (value == null) { value = new network.TReplayMetaInfo(); ProtoReader.NoteObject(value, source); }
                {
                    value.id = source.ReadInt64();
                }
                break;
            case 2:
                if (value == null) { value = new network.TReplayMetaInfo(); ProtoReader.NoteObject(value, source); }
                {
                    value.mode = source.ReadInt32();
                }
                break;
            case 3:
                if (value == null) { value = new network.TReplayMetaInfo(); ProtoReader.NoteObject(value, source); }
                {
                    value.createdAt = source.ReadInt64();
                }
                break;
            default:
                if (value == null) { value = new network.TReplayMetaInfo(); ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
                break;
            }
        }
    
        if (value == null) { value = new network.TReplayMetaInfo(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion

    #region Type: network.TRoom
    /// <summary>
    /// Writes TRoom's fields in ascending numeric order from 1 to 20, skipping number 17. Scalars
    /// are written only when they differ from 0, false or empty; lists are written one element per
    /// header.
    /// </summary>
    private static void Write(network.TRoom value, ProtoWriter writer) {
        if ((value).GetType() != typeof(network.TRoom)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.TRoom), (value).GetType());
        }

        // Field id {Field=id, State(Version=1, Value=System.Int64, Presence=Default)}
        { /* Writing field: id */
            long tmp = (value).id;
            // As with the other int64 fields, an id of 0 is left off the wire.
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(tmp, writer);
            }
        }

        // Field secret {Field=secret, State(Version=1, Value=System.String, Presence=Default)}
        { /* Writing field: secret */
            string tmp = (value).secret;
            // An empty or null secret is omitted exactly like the other strings.
            if (tmp != null && tmp != "") {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }

        // Field name {Field=name, State(Version=1, Value=System.String, Presence=Default)}
        { /* Writing field: name */
            string tmp = (value).name;
            if (tmp != null && tmp != "") {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }

        // Field state {Field=state, State(Version=1, Value=System.Int32, Presence=Default)}
        { /* Writing field: state */
            int tmp = (value).state;
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        // Field stateTimer {Field=stateTimer, State(Version=1, Value=System.Single, Presence=Default)}
        { /* Writing field: stateTimer */
            float tmp = (value).stateTimer;
            // With a float, -0.0f compares equal to 0 and is skipped, while NaN compares unequal
            // and is written. Fixed32 stores four raw bytes after the header byte 0x2D, which is
            // (5 << 3) | 5.
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(tmp, writer);
            }
        }

        // Field maxPlayers {Field=maxPlayers, State(Version=1, Value=System.Int32, Presence=Default)}
        { /* Writing field: maxPlayers */
            int tmp = (value).maxPlayers;
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        // Field mode {Field=mode, State(Version=1, Value=System.Int32, Presence=Default)}
        { /* Writing field: mode */
            int tmp = (value).mode;
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        // Field players {Field=players, State(Version=1, Value=network.TPlayer, Presence=Default)}
        { /* Writing field: players */
            // Each player becomes its own length-delimited field-8 record through the TPlayer
            // Write overload; a null list writes nothing.
            System.Collections.Generic.List<network.TPlayer> tmp = (value).players;
            if (tmp != null) {
                foreach (network.TPlayer tmp2 in tmp) {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(tmp2, writer);
                    Write(tmp2, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        // Field masterPlayerID {Field=masterPlayerID, State(Version=1, Value=System.Int64, Presence=Default)}
        { /* Writing field: masterPlayerID */
            long tmp = (value).masterPlayerID;
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt64(tmp, writer);
            }
        }

        // Field round {Field=round, State(Version=1, Value=System.Int32, Presence=Default)}
        { /* Writing field: round */
            int tmp = (value).round;
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        // Field outsideTone {Field=outsideTone, State(Version=1, Value=System.Single, Presence=Repeated)}
        { /* Writing field: outsideTone */
            // The floats are not packed: every element carries its own header byte 93, which is
            // (11 << 3) | 5, plus four bytes, so three tones take 15 bytes.
            System.Collections.Generic.List<float> tmp = (value).outsideTone;
            if (tmp != null) {
                foreach (float tmp2 in tmp) {
                    ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
                    ProtoWriter.WriteSingle(tmp2, writer);
                }
            }
        }

        // Field chatEnabled {Field=chatEnabled, State(Version=1, Value=System.Boolean, Presence=Default)}
        { /* Writing field: chatEnabled */
            bool tmp = (value).chatEnabled;
            // False is the default and is not sent, so the reader only ever sees true for this
            // field.
            if (tmp != false) {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(tmp, writer);
            }
        }

        // Field winTeam {Field=winTeam, State(Version=1, Value=System.Int32, Presence=Default)}
        { /* Writing field: winTeam */
            int tmp = (value).winTeam;
            if (tmp != 0) {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        // Field jobs {Field=jobs, State(Version=1, Value=System.Int32, Presence=Repeated)}
        { /* Writing field: jobs */
            // Each job id is a separate field-14 varint, with no packing. An empty list and a null
            // list both produce nothing on the wire.
            System.Collections.Generic.List<int> tmp = (value).jobs;
            if (tmp != null) {
                foreach (int tmp2 in tmp) {
                    ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(tmp2, writer);
                }
            }
        }

        // Field showOtherJobs {Field=showOtherJobs, State(Version=1, Value=System.Boolean, Presence=Default)}
        { /* Writing field: showOtherJobs */
            bool tmp = (value).showOtherJobs;
            if (tmp != false) {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(tmp, writer);
            }
        }

        // Field scoreText {Field=scoreText, State(Version=1, Value=System.String, Presence=Default)}
        { /* Writing field: scoreText */
            string tmp = (value).scoreText;
            if (tmp != null && tmp != "") {
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }

        // Field win {Field=win, State(Version=1, Value=System.Boolean, Presence=Default)}
        { /* Writing field: win */
            bool tmp = (value).win;
            if (tmp != false) {
                // win uses field number 18; 17 is never written by this method.
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(tmp, writer);
            }
        }

        // Field winText {Field=winText, State(Version=1, Value=System.String, Presence=Default)}
        { /* Writing field: winText */
            string tmp = (value).winText;
            if (tmp != null && tmp != "") {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }

        // Field hideObjectByTypes {Field=hideObjectByTypes, State(Version=1, Value=System.Int32, Presence=Repeated)}
        { /* Writing field: hideObjectByTypes */
            // Same unpacked repeated-int layout as jobs, under field number 20.
            System.Collections.Generic.List<int> tmp = (value).hideObjectByTypes;
            if (tmp != null) {
                foreach (int tmp2 in tmp) {
                    ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(tmp2, writer);
                }
            }
        }
        // extension
        ProtoWriter.AppendExtensionData(value, writer);
    }
    #endregion
}
