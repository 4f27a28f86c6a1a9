/*
 * Encodes and decodes several network message types, among them TUnit, TVoiceFrame and TVoiceInfo,
 * to and from the protocol buffer wire format, using protobuf-net's ProtoWriter and ProtoReader
 * directly through static Write and Read overloads on a partial TypeModel. Each Write emits only
 * non-default members, in ascending field-number order. It nests list elements as length-delimited
 * sub-messages by calling the matching Write overload between StartSubItem and EndSubItem, and it
 * finishes by re-emitting any unknown fields stored on the object. Each Read loops over field
 * headers until the current message ends, dispatching on field number and creating the target
 * object on the first field, or after the loop if there was none. It keeps any field it does not
 * recognise as extension data. The Write and Read overloads of one type must agree on field
 * numbers and wire types, or values land in the wrong member or in extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using network;


public sealed partial class NetworkSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serialises one TUnit as a flat run of tagged fields, with no length prefix of its own. When
    /// the unit is nested, the caller has already written the enclosing field header and opened a
    /// sub-item. Field numbers are 1 to 6, 10 to 13 and 20 to 45, and each must match the number
    /// used by the TUnit Read overload below. Every scalar equal to its type's default is left out,
    /// so a unit whose members are all default encodes to nothing beyond any stored extension data.
    /// </summary>
    private static void Write(TUnit item, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard: an instance of a class derived from TUnit is rejected through
        // ThrowUnexpectedSubtype, because this encoder knows only TUnit's own members and would
        // otherwise drop the subclass's data without notice. A null item already fails at the
        // GetType call, so callers must pass a non-null instance.
        if (item.GetType() != typeof(TUnit))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TUnit), item.GetType());
        }
        // Every scalar in this method follows the same pattern: read the member once into a local,
        // compare it with zero, and write header and value only when they differ. An id of 0 is
        // carried by absence, because the reader then leaves the member as a freshly constructed
        // TUnit has it. For example, id = 5 emits the key byte 8, which is (1 << 3) | 0 for
        // varint, then the varint 5: two bytes in total.
        Int64 id = item.id;
        if ((id != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(id, writer);
        }
        else
        {
        }
        // type and state are written with WriteInt32 under the varint wire type. A negative int32
        // is sign-extended to 64 bits on the wire, so -1 takes ten bytes, while values from 1 to
        // 127 take a single byte after the key.
        Int32 type = item.type;
        if ((type != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        }
        else
        {
        }
        Int32 state = item.state;
        if ((state != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(state, writer);
        }
        else
        {
        }
        // A string is skipped both when it is null and when it is empty, so the receiver cannot
        // tell the two cases apart: either way name decodes to whatever a new TUnit holds. Only a
        // non-empty string gets field 4 with the length-delimited wire type, that is, a length
        // prefix followed by the string's bytes.
        String name = item.name;
        if (name == null)
        {
        }
        else
        {
            if (!(name == ""))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            else
            {
            }
        }
        // nameColor is unsigned, so WriteUInt32 stores it as a plain varint with no sign
        // extension. Any value of 2^28 or more, which includes every colour whose top byte is set,
        // needs five varint bytes.
        UInt32 nameColor = item.nameColor;
        if ((nameColor != 0u))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(nameColor, writer);
        }
        else
        {
        }
        // A boolean is written only when it is true, as a varint 1 under field 6. False is the
        // default and is left out entirely, so on the wire field 6 appears only for italic names.
        Boolean nameItalic = item.nameItalic;
        if (nameItalic)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(nameItalic, writer);
        }
        else
        {
        }
        // posX, posY, dirX and dirY use the Fixed32 wire type, so each present value costs its
        // one-byte key plus exactly four bytes, whatever its magnitude. The comparison with 0f
        // counts negative zero as equal, so -0.0 is dropped and decodes as the default. NaN is
        // unequal to everything and is therefore written. Field numbers 7 to 9 have no member in
        // this encoder.
        Single posX = item.posX;
        if ((posX != 0f))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(posX, writer);
        }
        else
        {
        }
        Single posY = item.posY;
        if ((posY != 0f))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(posY, writer);
        }
        else
        {
        }
        // Direction components are tested one by one, so a direction of (0, 1) writes only field
        // 13 and the reader leaves dirX at its existing value.
        Single dirX = item.dirX;
        if ((dirX != 0f))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(dirX, writer);
        }
        else
        {
        }
        Single dirY = item.dirY;
        if ((dirY != 0f))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(dirY, writer);
        }
        else
        {
        }
        // The numbering jumps from 13 to 20, and fields 14 to 19 have no member here. From field
        // 16 upward a key no longer fits in one byte: field 20 with the varint type gives key 160,
        // which is encoded as the two bytes 0xA0 0x01.
        Int32 hp = item.hp;
        if ((hp != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(hp, writer);
        }
        else
        {
        }
        // hp and maxHP are encoded independently, and nothing here checks how they relate. Either
        // one may be omitted on its own when it is zero, for example a dead unit with hp 0 but
        // maxHP 500 sends only field 21.
        Int32 maxHP = item.maxHP;
        if ((maxHP != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(maxHP, writer);
        }
        else
        {
        }
        Int32 level = item.level;
        if ((level != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        }
        else
        {
        }
        Int32 teamTag = item.teamTag;
        if ((teamTag != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(teamTag, writer);
        }
        else
        {
        }
        Int32 moveSpeed = item.moveSpeed;
        if ((moveSpeed != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(moveSpeed, writer);
        }
        else
        {
        }
        // The 64-bit identifiers use WriteInt64 as varints. A positive id below 2^35 fits in five
        // bytes, while a negative one always takes ten, so the encoded size of a unit depends on
        // the magnitude of its ids.
        Int64 playerID = item.playerID;
        if ((playerID != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(playerID, writer);
        }
        else
        {
        }
        // tag and visibleTag are separate int32 fields, 26 and 27, with no relation enforced
        // between them here. Each is written only when it is non-zero.
        Int32 tag = item.tag;
        if ((tag != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tag, writer);
        }
        else
        {
        }
        Int32 visibleTag = item.visibleTag;
        if ((visibleTag != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(visibleTag, writer);
        }
        else
        {
        }
        Int64 dataID = item.dataID;
        if ((dataID != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(dataID, writer);
        }
        else
        {
        }
        // onlyVisibleTo is an Int64 treated like every other id: 0 means the field is absent, so
        // the receiver cannot tell an explicit 0 from a missing value.
        Int64 onlyVisibleTo = item.onlyVisibleTo;
        if ((onlyVisibleTo != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(onlyVisibleTo, writer);
        }
        else
        {
        }
        // dead, moveEnabled and touchable, like nameItalic, are sent only when true. An omitted
        // false decodes as whatever value new TUnit() gives the member, so the two sides agree on
        // false only if that initial value is false.
        Boolean dead = item.dead;
        if (dead)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(dead, writer);
        }
        else
        {
        }
        Boolean moveEnabled = item.moveEnabled;
        if (moveEnabled)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(moveEnabled, writer);
        }
        else
        {
        }
        Boolean touchable = item.touchable;
        if (touchable)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(touchable, writer);
        }
        else
        {
        }
        // clanName follows the same rule as name: null and empty both produce no field 33, and
        // only non-empty text is written with a length prefix.
        String clanName = item.clanName;
        if (clanName == null)
        {
        }
        else
        {
            if (!(clanName == ""))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(clanName, writer);
            }
            else
            {
            }
        }
        UInt32 clanNameColor = item.clanNameColor;
        if ((clanNameColor != 0u))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(clanNameColor, writer);
        }
        else
        {
        }
        // The cosmetic ids in fields 35 to 39 are Int64 varints, each written only when non-zero,
        // in strictly ascending field order.
        Int64 nameTagID = item.nameTagID;
        if ((nameTagID != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(nameTagID, writer);
        }
        else
        {
        }
        Int64 unitTrailID = item.unitTrailID;
        if ((unitTrailID != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(unitTrailID, writer);
        }
        else
        {
        }
        Int64 unitEffectID = item.unitEffectID;
        if ((unitEffectID != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(unitEffectID, writer);
        }
        else
        {
        }
        Int64 emblemID = item.emblemID;
        if ((emblemID != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(emblemID, writer);
        }
        else
        {
        }
        Int64 unitChatBalloonID = item.unitChatBalloonID;
        if ((unitChatBalloonID != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(unitChatBalloonID, writer);
        }
        else
        {
        }
        // completeAt is passed through as a raw Int64 without any conversion, so sender and
        // receiver must agree on its meaning outside this code.
        Int64 completeAt = item.completeAt;
        if ((completeAt != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(completeAt, writer);
        }
        else
        {
        }
        Int64 ownerPlayerID = item.ownerPlayerID;
        if ((ownerPlayerID != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(ownerPlayerID, writer);
        }
        else
        {
        }
        // Repeated message field 42: every buff becomes its own occurrence of the field rather
        // than part of a packed block. A null list writes nothing, and so does an empty list, so a
        // reader cannot distinguish the two. Three buffs produce three consecutive field-42
        // entries, each carrying its own length-delimited body.
        List<TBuff> buffs = item.buffs;
        // One token variable serves both list loops, buffs here and equipSkills below. Each value
        // is used only between its own StartSubItem and the matching EndSubItem, so reusing the
        // variable is harmless.
        ProtoBuf.SubItemToken subItemToken;
        if (buffs == null)
        {
        }
        else
        {
            // Walks the list through an explicit enumerator and disposes it in finally, the same
            // shape a foreach produces. For a List<T>, changing the list while it is being written
            // makes MoveNext throw InvalidOperationException.
            IEnumerator<TBuff> buffEnumerator = buffs.GetEnumerator();
            try
            {
                while (buffEnumerator.MoveNext())
                {
                    TBuff buff = buffEnumerator.Current;
                    // Key for field 42 with the length-delimited type: (42 << 3) | 2 = 338,
                    // written as the two varint bytes 0xD2 0x02 before each buff body.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(42, ProtoBuf.WireType.String, writer);
                    // StartSubItem is given the buff itself and returns a token. The TBuff
                    // overload of Write then emits the body, and EndSubItem closes it so the
                    // writer can complete the length prefix for exactly that body.
                    subItemToken = ProtoBuf.ProtoWriter.StartSubItem(buff, writer);
                    Write(buff, writer);
                    // EndSubItem must get the token from the matching StartSubItem, in nesting
                    // order. Leaving it out would leave the nested message unterminated and
                    // corrupt the framing of everything written after it.
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
            finally
            {
                if (buffEnumerator != null)
                {
                    buffEnumerator.Dispose();
                }
            }
        }
        // Field 43 is a plain int32 between the two repeated fields. Output order simply follows
        // ascending field numbers, and the reader does not depend on it, because it dispatches on
        // each header independently.
        Int32 equipSkillDataID = item.equipSkillDataID;
        if ((equipSkillDataID != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(equipSkillDataID, writer);
        }
        else
        {
        }
        // equipSkills follows exactly the same shape as buffs, using field 44 and the TSkill
        // overload of Write for each element's body. A null list or an empty list writes nothing.
        List<TSkill> equipSkills = item.equipSkills;
        if (equipSkills == null)
        {
        }
        else
        {
            IEnumerator<TSkill> skillEnumerator = equipSkills.GetEnumerator();
            try
            {
                while (skillEnumerator.MoveNext())
                {
                    TSkill skill = skillEnumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(44, ProtoBuf.WireType.String, writer);
                    subItemToken = ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
                    Write(skill, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
            finally
            {
                if (skillEnumerator != null)
                {
                    skillEnumerator.Dispose();
                }
            }
        }
        Boolean umbrella = item.umbrella;
        if (umbrella)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(45, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(umbrella, writer);
        }
        else
        {
        }
        // Writes back, after all known fields, any unknown fields that an earlier Read stored on
        // this object. This keeps data from a peer with a wider schema intact through a decode and
        // re-encode, even though this code does not interpret it.
        ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
    }

    /// <summary>
    /// Decodes one TUnit message. When item is non-null it merges into that instance; when item is
    /// null it creates a new one on the first field. Fields may arrive in any order and may repeat:
    /// a repeated scalar overwrites, so field 20 sent twice with 10 and then 15 leaves hp at 15.
    /// Numbers with no branch below, including 7 to 9 and 14 to 19, go to extension data. The
    /// method returns a non-null TUnit on every path.
    /// </summary>
    private static TUnit Read(TUnit item, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 once the current message has no more fields, either at the end
        // of the stream or at the end of the sub-item limit set by a caller's StartSubItem. Every
        // branch below must consume its field's payload, or the next header would be read from the
        // middle of a value.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if ((fieldNumber == 1))
            {
                // This lazy-creation block is repeated in every branch, so the object is built
                // only once a field shows up. NoteObject registers the new instance with the
                // reader right after construction and before any member is assigned.
                if (item == null)
                {
                    TUnit created = new TUnit();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    item = created;
                }
                // ReadInt64 reads the varint written by WriteInt64. The value replaces any id
                // already on a merged item; it is not added to it.
                item.id = reader.ReadInt64();
            }
            else
            {
                if ((fieldNumber == 2))
                {
                    if (item == null)
                    {
                        TUnit created = new TUnit();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        item = created;
                    }
                    // type and state are read back with ReadInt32, which accepts the ten-byte
                    // sign-extended form that negative values take on the wire.
                    item.type = reader.ReadInt32();
                }
                else
                {
                    if ((fieldNumber == 3))
                    {
                        if (item == null)
                        {
                            TUnit created = new TUnit();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            item = created;
                        }
                        item.state = reader.ReadInt32();
                    }
                    else
                    {
                        if ((fieldNumber == 4))
                        {
                            if (item == null)
                            {
                                TUnit created = new TUnit();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                item = created;
                            }
                            // A null result from ReadString leaves name as it was. An empty string
                            // would still be assigned, although the TUnit Write overload above
                            // never emits an empty name.
                            String text = reader.ReadString();
                            if (text != null)
                            {
                                item.name = text;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                            if ((fieldNumber == 5))
                            {
                                if (item == null)
                                {
                                    TUnit created = new TUnit();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    item = created;
                                }
                                // ReadUInt32 restores nameColor bit for bit from the unsigned
                                // varint, so colours with the top bit set come back unchanged.
                                item.nameColor = reader.ReadUInt32();
                            }
                            else
                            {
                                if ((fieldNumber == 6))
                                {
                                    if (item == null)
                                    {
                                        TUnit created = new TUnit();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        item = created;
                                    }
                                    // nameItalic is assigned the decoded boolean directly. Since
                                    // the writer sends this field only when it is true, a merged
                                    // item keeps its previous value whenever field 6 is absent.
                                    item.nameItalic = reader.ReadBoolean();
                                }
                                else
                                {
                                    if ((fieldNumber == 10))
                                    {
                                        if (item == null)
                                        {
                                            TUnit created = new TUnit();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            item = created;
                                        }
                                        // posX through dirY are read as four-byte floats. Because
                                        // absent fields are never touched, merging a message that
                                        // lacks field 11 keeps the item's previous posY, so a
                                        // position update sending only a new x moves the unit
                                        // horizontally.
                                        item.posX = reader.ReadSingle();
                                    }
                                    else
                                    {
                                        if ((fieldNumber == 11))
                                        {
                                            if (item == null)
                                            {
                                                TUnit created = new TUnit();
                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                item = created;
                                            }
                                            item.posY = reader.ReadSingle();
                                        }
                                        else
                                        {
                                            if ((fieldNumber == 12))
                                            {
                                                if (item == null)
                                                {
                                                    TUnit created = new TUnit();
                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                    item = created;
                                                }
                                                item.dirX = reader.ReadSingle();
                                            }
                                            else
                                            {
                                                if ((fieldNumber == 13))
                                                {
                                                    if (item == null)
                                                    {
                                                        TUnit created = new TUnit();
                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                        item = created;
                                                    }
                                                    item.dirY = reader.ReadSingle();
                                                }
                                                else
                                                {
                                                    // A field number between 14 and 19 matches none of
                                                    // these equality tests. It falls all the way through
                                                    // to the final else and is kept as extension data
                                                    // instead of being dropped.
                                                    if ((fieldNumber == 20))
                                                    {
                                                        if (item == null)
                                                        {
                                                            TUnit created = new TUnit();
                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                            item = created;
                                                        }
                                                        item.hp = reader.ReadInt32();
                                                    }
                                                    else
                                                    {
                                                        if ((fieldNumber == 21))
                                                        {
                                                            if (item == null)
                                                            {
                                                                TUnit created = new TUnit();
                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                item = created;
                                                            }
                                                            // maxHP is assigned independently of hp. Nothing
                                                            // during decoding keeps hp within maxHP, so the
                                                            // values stand exactly as the sender set them.
                                                            item.maxHP = reader.ReadInt32();
                                                        }
                                                        else
                                                        {
                                                            if ((fieldNumber == 22))
                                                            {
                                                                if (item == null)
                                                                {
                                                                    TUnit created = new TUnit();
                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                    item = created;
                                                                }
                                                                item.level = reader.ReadInt32();
                                                            }
                                                            else
                                                            {
                                                                if ((fieldNumber == 23))
                                                                {
                                                                    if (item == null)
                                                                    {
                                                                        TUnit created = new TUnit();
                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                        item = created;
                                                                    }
                                                                    item.teamTag = reader.ReadInt32();
                                                                }
                                                                else
                                                                {
                                                                    if ((fieldNumber == 24))
                                                                    {
                                                                        if (item == null)
                                                                        {
                                                                            TUnit created = new TUnit();
                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                            item = created;
                                                                        }
                                                                        item.moveSpeed = reader.ReadInt32();
                                                                    }
                                                                    else
                                                                    {
                                                                        if ((fieldNumber == 25))
                                                                        {
                                                                            if (item == null)
                                                                            {
                                                                                TUnit created = new TUnit();
                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                item = created;
                                                                            }
                                                                            // playerID and the other Int64 ids are read with
                                                                            // ReadInt64. A negative id survives the round trip
                                                                            // because both sides use the same signed varint
                                                                            // form.
                                                                            item.playerID = reader.ReadInt64();
                                                                        }
                                                                        else
                                                                        {
                                                                            if ((fieldNumber == 26))
                                                                            {
                                                                                if (item == null)
                                                                                {
                                                                                    TUnit created = new TUnit();
                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                    item = created;
                                                                                }
                                                                                item.tag = reader.ReadInt32();
                                                                            }
                                                                            else
                                                                            {
                                                                                if ((fieldNumber == 27))
                                                                                {
                                                                                    if (item == null)
                                                                                    {
                                                                                        TUnit created = new TUnit();
                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                        item = created;
                                                                                    }
                                                                                    item.visibleTag = reader.ReadInt32();
                                                                                }
                                                                                else
                                                                                {
                                                                                    if ((fieldNumber == 28))
                                                                                    {
                                                                                        if (item == null)
                                                                                        {
                                                                                            TUnit created = new TUnit();
                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                            item = created;
                                                                                        }
                                                                                        item.dataID = reader.ReadInt64();
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if ((fieldNumber == 29))
                                                                                        {
                                                                                            if (item == null)
                                                                                            {
                                                                                                TUnit created = new TUnit();
                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                item = created;
                                                                                            }
                                                                                            item.onlyVisibleTo = reader.ReadInt64();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if ((fieldNumber == 30))
                                                                                            {
                                                                                                if (item == null)
                                                                                                {
                                                                                                    TUnit created = new TUnit();
                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                    item = created;
                                                                                                }
                                                                                                // The Write overload above carries only true for
                                                                                                // dead. An explicit false from another sender is
                                                                                                // still assigned, though, and overrides a merged
                                                                                                // value.
                                                                                                item.dead = reader.ReadBoolean();
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if ((fieldNumber == 31))
                                                                                                {
                                                                                                    if (item == null)
                                                                                                    {
                                                                                                        TUnit created = new TUnit();
                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                        item = created;
                                                                                                    }
                                                                                                    item.moveEnabled = reader.ReadBoolean();
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if ((fieldNumber == 32))
                                                                                                    {
                                                                                                        if (item == null)
                                                                                                        {
                                                                                                            TUnit created = new TUnit();
                                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                            item = created;
                                                                                                        }
                                                                                                        // touchable is handled like dead and moveEnabled: a
                                                                                                        // missing field 32 leaves the member untouched, so a
                                                                                                        // merged item keeps its earlier setting.
                                                                                                        item.touchable = reader.ReadBoolean();
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if ((fieldNumber == 33))
                                                                                                        {
                                                                                                            if (item == null)
                                                                                                            {
                                                                                                                TUnit created = new TUnit();
                                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                item = created;
                                                                                                            }
                                                                                                            // clanName uses the same null guard as name: a null
                                                                                                            // from ReadString changes nothing, and any other
                                                                                                            // string replaces the previous clan name.
                                                                                                            String text = reader.ReadString();
                                                                                                            if (text != null)
                                                                                                            {
                                                                                                                item.clanName = text;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if ((fieldNumber == 34))
                                                                                                            {
                                                                                                                if (item == null)
                                                                                                                {
                                                                                                                    TUnit created = new TUnit();
                                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                    item = created;
                                                                                                                }
                                                                                                                // clanNameColor mirrors nameColor: an unsigned
                                                                                                                // varint restored with ReadUInt32.
                                                                                                                item.clanNameColor = reader.ReadUInt32();
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if ((fieldNumber == 35))
                                                                                                                {
                                                                                                                    if (item == null)
                                                                                                                    {
                                                                                                                        TUnit created = new TUnit();
                                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                        item = created;
                                                                                                                    }
                                                                                                                    item.nameTagID = reader.ReadInt64();
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if ((fieldNumber == 36))
                                                                                                                    {
                                                                                                                        if (item == null)
                                                                                                                        {
                                                                                                                            TUnit created = new TUnit();
                                                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                            item = created;
                                                                                                                        }
                                                                                                                        item.unitTrailID = reader.ReadInt64();
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if ((fieldNumber == 37))
                                                                                                                        {
                                                                                                                            if (item == null)
                                                                                                                            {
                                                                                                                                TUnit created = new TUnit();
                                                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                item = created;
                                                                                                                            }
                                                                                                                            item.unitEffectID = reader.ReadInt64();
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if ((fieldNumber == 38))
                                                                                                                            {
                                                                                                                                if (item == null)
                                                                                                                                {
                                                                                                                                    TUnit created = new TUnit();
                                                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                    item = created;
                                                                                                                                }
                                                                                                                                item.emblemID = reader.ReadInt64();
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                if ((fieldNumber == 39))
                                                                                                                                {
                                                                                                                                    if (item == null)
                                                                                                                                    {
                                                                                                                                        TUnit created = new TUnit();
                                                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                        item = created;
                                                                                                                                    }
                                                                                                                                    item.unitChatBalloonID = reader.ReadInt64();
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    if ((fieldNumber == 40))
                                                                                                                                    {
                                                                                                                                        if (item == null)
                                                                                                                                        {
                                                                                                                                            TUnit created = new TUnit();
                                                                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                            item = created;
                                                                                                                                        }
                                                                                                                                        // completeAt is stored exactly as received, with the
                                                                                                                                        // same overwrite-on-repeat rule as the other
                                                                                                                                        // scalars.
                                                                                                                                        item.completeAt = reader.ReadInt64();
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        if ((fieldNumber == 41))
                                                                                                                                        {
                                                                                                                                            if (item == null)
                                                                                                                                            {
                                                                                                                                                TUnit created = new TUnit();
                                                                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                item = created;
                                                                                                                                            }
                                                                                                                                            item.ownerPlayerID = reader.ReadInt64();
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            // These locals are declared at this depth because
                                                                                                                                            // both repeated branches, fields 42 and 44, use
                                                                                                                                            // listFieldNumber and subItemToken.
                                                                                                                                            List<TBuff> buffs;
                                                                                                                                            int listFieldNumber;
                                                                                                                                            ProtoBuf.SubItemToken subItemToken;
                                                                                                                                            if ((fieldNumber == 42))
                                                                                                                                            {
                                                                                                                                                if (item == null)
                                                                                                                                                {
                                                                                                                                                    TUnit created = new TUnit();
                                                                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                    item = created;
                                                                                                                                                }
                                                                                                                                                // When merging, new buffs are appended after the
                                                                                                                                                // entries item.buffs already holds. Nothing is
                                                                                                                                                // cleared or de-duplicated, so the same buff sent
                                                                                                                                                // twice appears twice. When the member is null, a
                                                                                                                                                // new list is created for the loop.
                                                                                                                                                buffs = item.buffs;
                                                                                                                                                if (buffs == null)
                                                                                                                                                {
                                                                                                                                                    buffs = new List<TBuff>();
                                                                                                                                                }
                                                                                                                                                // reader.FieldNumber is the number of the header
                                                                                                                                                // just read, 42 in this branch. It is kept so the
                                                                                                                                                // loop below can take in every immediately following
                                                                                                                                                // occurrence of the same field in one pass.
                                                                                                                                                listFieldNumber = reader.FieldNumber;
                                                                                                                                                // A do/while is used because ReadFieldHeader has
                                                                                                                                                // already consumed the first element's header. For
                                                                                                                                                // each element, StartSubItem reads the length prefix
                                                                                                                                                // and limits the reader to it, and the TBuff Read
                                                                                                                                                // overload decodes the body. TryReadFieldHeader then
                                                                                                                                                // consumes the next header only if it is 42 again,
                                                                                                                                                // and otherwise leaves it for the outer loop. Three
                                                                                                                                                // consecutive buffs run this body three times. A
                                                                                                                                                // buff that arrives after some other field enters
                                                                                                                                                // this branch again later.
                                                                                                                                                do
                                                                                                                                                {
                                                                                                                                                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                                                                                    // The cast to TBuff selects the TBuff overload of
                                                                                                                                                    // Read. Passing null asks it for a new instance per
                                                                                                                                                    // element rather than merging into an existing one.
                                                                                                                                                    TBuff buff = Read((TBuff)null, reader);
                                                                                                                                                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                                                                                                                                                    buffs.Add(buff);
                                                                                                                                                }
                                                                                                                                                while (reader.TryReadFieldHeader(listFieldNumber));
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                            {
                                                                                                                                                if ((fieldNumber == 43))
                                                                                                                                                {
                                                                                                                                                    if (item == null)
                                                                                                                                                    {
                                                                                                                                                        TUnit created = new TUnit();
                                                                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                        item = created;
                                                                                                                                                    }
                                                                                                                                                    item.equipSkillDataID = reader.ReadInt32();
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                    if ((fieldNumber == 44))
                                                                                                                                                    {
                                                                                                                                                        if (item == null)
                                                                                                                                                        {
                                                                                                                                                            TUnit created = new TUnit();
                                                                                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                            item = created;
                                                                                                                                                        }
                                                                                                                                                        // Field 44 repeats the buff pattern for equipSkills:
                                                                                                                                                        // entries are appended after any existing skills,
                                                                                                                                                        // and a new list is created for the loop when the
                                                                                                                                                        // member is null.
                                                                                                                                                        List<TSkill> skills = item.equipSkills;
                                                                                                                                                        if (skills == null)
                                                                                                                                                        {
                                                                                                                                                            skills = new List<TSkill>();
                                                                                                                                                        }
                                                                                                                                                        listFieldNumber = reader.FieldNumber;
                                                                                                                                                        do
                                                                                                                                                        {
                                                                                                                                                            subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                                                                                            // Each skill body is decoded by the TSkill overload
                                                                                                                                                            // of Read with a null target. StartSubItem and
                                                                                                                                                            // EndSubItem confine it to that element's
                                                                                                                                                            // length-prefixed bytes.
                                                                                                                                                            TSkill skill = Read((TSkill)null, reader);
                                                                                                                                                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                                                                                                                                                            skills.Add(skill);
                                                                                                                                                        }
                                                                                                                                                        while (reader.TryReadFieldHeader(listFieldNumber));
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                    {
                                                                                                                                                        if ((fieldNumber == 45))
                                                                                                                                                        {
                                                                                                                                                            if (item == null)
                                                                                                                                                            {
                                                                                                                                                                TUnit created = new TUnit();
                                                                                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                                item = created;
                                                                                                                                                            }
                                                                                                                                                            // umbrella, field 45, is the highest number this
                                                                                                                                                            // reader handles; any number above it goes to the
                                                                                                                                                            // branch below.
                                                                                                                                                            item.umbrella = reader.ReadBoolean();
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                        {
                                                                                                                                                            // Catch-all for every field number not handled
                                                                                                                                                            // above. The object is created if needed, and
                                                                                                                                                            // AppendExtensionData consumes the field's payload
                                                                                                                                                            // and stores it on the item so the Write overload
                                                                                                                                                            // can emit it again. Without this step an unknown
                                                                                                                                                            // field's bytes would stay unread, and the next
                                                                                                                                                            // header would be decoded from the wrong position.
                                                                                                                                                            if (item == null)
                                                                                                                                                            {
                                                                                                                                                                TUnit created = new TUnit();
                                                                                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                                item = created;
                                                                                                                                                            }
                                                                                                                                                            reader.AppendExtensionData(item);
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Reached when the message held no fields at all, for example a TUnit sub-message of
        // length 0. An instance is still created and noted, so callers never receive null. If the
        // caller passed an item, it is returned unchanged.
        if (item == null)
        {
            TUnit created = new TUnit();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            item = created;
        }
        return item;
    }

    /// <summary>
    /// TVoiceDebugEchoRemoveMyVoices has no members this encoder knows, so its encoding is only the
    /// extension data stored on it. A freshly constructed instance produces an empty body, which an
    /// enclosing message still frames with a zero length.
    /// </summary>
    private static void Write(TVoiceDebugEchoRemoveMyVoices item, ProtoBuf.ProtoWriter writer)
    {
        if (item.GetType() != typeof(TVoiceDebugEchoRemoveMyVoices))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TVoiceDebugEchoRemoveMyVoices), item.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
    }

    /// <summary>
    /// Every field of this message counts as unknown here, so each one goes straight into extension
    /// data. The object is created on the first field or, when the body is empty, after the loop,
    /// so the result is never null.
    /// </summary>
    private static TVoiceDebugEchoRemoveMyVoices Read(TVoiceDebugEchoRemoveMyVoices item, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (item == null)
            {
                TVoiceDebugEchoRemoveMyVoices created = new TVoiceDebugEchoRemoveMyVoices();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                item = created;
            }
            reader.AppendExtensionData(item);
        }
        if (item == null)
        {
            TVoiceDebugEchoRemoveMyVoices created = new TVoiceDebugEchoRemoveMyVoices();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            item = created;
        }
        return item;
    }

    /// <summary>
    /// Serialises a TVoiceFrame as two int32 varints, voiceID in field 1 and evNumber in field 2,
    /// followed by a length-delimited byte payload in field 3. The same exact-type guard and
    /// zero-skipping rules as in TUnit apply.
    /// </summary>
    private static void Write(TVoiceFrame item, ProtoBuf.ProtoWriter writer)
    {
        if (item.GetType() != typeof(TVoiceFrame))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TVoiceFrame), item.GetType());
        }
        Int32 voiceID = item.voiceID;
        if ((voiceID != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(voiceID, writer);
        }
        else
        {
        }
        // evNumber is omitted when it is 0, so a receiver merging into an existing frame keeps its
        // old evNumber in that case.
        Int32 evNumber = item.evNumber;
        if ((evNumber != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(evNumber, writer);
        }
        else
        {
        }
        // Unlike the strings in TUnit, the byte array is written whenever it is non-null, even
        // when it is empty. An empty array gives the key byte 26, which is (3 << 3) | 2, then a
        // zero length. A 160-byte payload costs 1 key byte, 2 length bytes and 160 data bytes.
        Byte[] receivedBytes = item.receivedBytes;
        if (receivedBytes == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes(receivedBytes, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
    }

    /// <summary>
    /// Decodes one TVoiceFrame by field number, merging into item when one is given. Any field
    /// other than 1, 2 or 3 is kept as extension data, and the result is never null.
    /// </summary>
    private static TVoiceFrame Read(TVoiceFrame item, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if ((fieldNumber == 1))
            {
                if (item == null)
                {
                    TVoiceFrame created = new TVoiceFrame();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    item = created;
                }
                // voiceID and evNumber overwrite on repeat: if a message carries field 1 twice,
                // the later value wins.
                item.voiceID = reader.ReadInt32();
            }
            else
            {
                if ((fieldNumber == 2))
                {
                    if (item == null)
                    {
                        TVoiceFrame created = new TVoiceFrame();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        item = created;
                    }
                    item.evNumber = reader.ReadInt32();
                }
                else
                {
                    if ((fieldNumber == 3))
                    {
                        if (item == null)
                        {
                            TVoiceFrame created = new TVoiceFrame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            item = created;
                        }
                        // AppendBytes concatenates the incoming payload onto the array the item
                        // already holds. A merged frame, or a message that repeats field 3,
                        // therefore accumulates bytes instead of replacing them: 100 existing
                        // bytes plus a 60-byte field give 160. When receivedBytes is null, the
                        // result is just the new payload. A null result leaves the member as it
                        // was.
                        Byte[] bytes = ProtoBuf.ProtoReader.AppendBytes(item.receivedBytes, reader);
                        if (bytes != null)
                        {
                            item.receivedBytes = bytes;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        // Unrecognised fields are preserved here, the same as in TUnit, so they
                        // can be re-emitted by the TVoiceFrame Write overload.
                        if (item == null)
                        {
                            TVoiceFrame created = new TVoiceFrame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            item = created;
                        }
                        reader.AppendExtensionData(item);
                    }
                }
            }
        }
        if (item == null)
        {
            TVoiceFrame created = new TVoiceFrame();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            item = created;
        }
        return item;
    }

    /// <summary>
    /// Serialises a TVoiceInfo as a repeated field 1, one length-delimited sub-message per
    /// TVoiceInfoData entry. Each entry's body comes from the TVoiceInfoData Write overload further
    /// down. A null or empty list writes no field 1 at all.
    /// </summary>
    private static void Write(TVoiceInfo item, ProtoBuf.ProtoWriter writer)
    {
        if (item.GetType() != typeof(TVoiceInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TVoiceInfo), item.GetType());
        }
        List<TVoiceInfoData> data = item.data;
        if (data == null)
        {
        }
        else
        {
            // Each entry is passed to the TVoiceInfoData Write overload, which calls GetType on
            // it, so a null element in data throws NullReferenceException there; every entry must
            // be non-null. Changing the list during the loop makes the enumerator throw.
            IEnumerator<TVoiceInfoData> enumerator = data.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    TVoiceInfoData current = enumerator.Current;
                    // The key for field 1 with the length-delimited type is the single byte 10,
                    // which is (1 << 3) | 2. It precedes every entry.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    // The token from StartSubItem is closed right after the entry's body, so each
                    // entry's length prefix covers only that entry.
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
    }

    /// <summary>
    /// Decodes one TVoiceInfo. Field 1 collects TVoiceInfoData entries, and every other field goes
    /// to extension data. A null item is replaced by a new instance, created on the first field or
    /// after an empty body.
    /// </summary>
    private static TVoiceInfo Read(TVoiceInfo item, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if ((fieldNumber == 1))
            {
                if (item == null)
                {
                    TVoiceInfo created = new TVoiceInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    item = created;
                }
                // Entries are appended to any list the item already holds, so merging two
                // TVoiceInfo messages yields the entries of both, in arrival order. A new list is
                // created for the loop when the member is null.
                List<TVoiceInfoData> data = item.data;
                if (data == null)
                {
                    data = new List<TVoiceInfoData>();
                }
                int listFieldNumber;
                // Remembers field 1 so that TryReadFieldHeader can read a whole run of consecutive
                // entries here. It stops at the first header with a different number and leaves
                // that header for the outer loop.
                listFieldNumber = reader.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The cast selects the TVoiceInfoData overload of Read, which is called with
                    // null so that each element is a new object, bounded by the sub-item opened
                    // just before.
                    TVoiceInfoData entry = Read((TVoiceInfoData)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    data.Add(entry);
                }
                while (reader.TryReadFieldHeader(listFieldNumber));
            }
            else
            {
                if (item == null)
                {
                    TVoiceInfo created = new TVoiceInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    item = created;
                }
                reader.AppendExtensionData(item);
            }
        }
        if (item == null)
        {
            TVoiceInfo created = new TVoiceInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            item = created;
        }
        return item;
    }

    /// <summary>
    /// Serialises the TVoiceInfoData members as int32 varints in fields 1 to 7, each omitted when
    /// it is zero. A default instance therefore encodes to an empty body. The enclosing TVoiceInfo
    /// still frames that as key byte 10 plus length 0, so the list entry itself survives the round
    /// trip.
    /// </summary>
    private static void Write(TVoiceInfoData item, ProtoBuf.ProtoWriter writer)
    {
        if (item.GetType() != typeof(TVoiceInfoData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TVoiceInfoData), item.GetType());
        }
        // voiceID reuses field number 1, as in TVoiceFrame. The two are separate message types,
        // and field numbers only need to be unique within one type.
        Int32 voiceID = item.voiceID;
        if ((voiceID != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(voiceID, writer);
        }
        else
        {
        }
        // For example, samplingRate = 48000 takes key byte 16 plus a three-byte varint, because
        // 48000 lies between 2^14 and 2^21: four bytes in total.
        Int32 samplingRate = item.samplingRate;
        if ((samplingRate != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(samplingRate, writer);
        }
        else
        {
        }
        Int32 channels = item.channels;
        if ((channels != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(channels, writer);
        }
        else
        {
        }
        // frameDurationUs is passed through as a plain int32. Nothing here relates it to
        // samplingRate or channels, or checks that it is positive. A negative value would cost ten
        // bytes, like any negative int32.
        Int32 frameDurationUs = item.frameDurationUs;
        if ((frameDurationUs != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(frameDurationUs, writer);
        }
        else
        {
        }
        Int32 bitrate = item.bitrate;
        if ((bitrate != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bitrate, writer);
        }
        else
        {
        }
        // userData is an opaque int32 to this encoder; it is written only when non-zero.
        Int32 userData = item.userData;
        if ((userData != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(userData, writer);
        }
        else
        {
        }
        Int32 eventNumber = item.eventNumber;
        if ((eventNumber != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(eventNumber, writer);
        }
        else
        {
        }
        // Unknown fields stored on the entry by an earlier decode are re-emitted after field 7,
        // inside the same sub-message, so they stay attached to this list entry.
        ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
    }
}
