/*
 * Encodes and decodes a group of network messages and their Result replies in protobuf wire
 * format, as Write and Read overloads on a TypeModel subclass. Each Write emits only the fields
 * whose values differ from the type default. Nested messages are written as length-prefixed
 * sub-items by calling the Write overload that matches their type, and any unknown fields kept
 * from an earlier read are written last. Each Read loops over field headers and dispatches on
 * field number. It creates its target object only when first needed and stores unrecognized fields
 * in the object's extension data. Nested Read calls receive the current sub-object, so incoming
 * data merges into it instead of replacing it.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class NetworkSerializer : TypeModel
{
    #region Message serializers
    /// <summary>
    /// Field 1 is the only known field. When player is null, only extension data is written, so the
    /// encoded body can be empty.
    /// </summary>
    private static void Write(global::network.PlayerUpdated obj, ProtoWriter dest)
    {
        // The field list below covers only this exact type's members. Any subclass instance is
        // rejected through ThrowUnexpectedSubtype before anything reaches the writer.
        if (obj.GetType() != typeof(global::network.PlayerUpdated)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.PlayerUpdated), obj.GetType());
        // The header value is 10, that is (1 << 3) | 2 for field 1 with the length-delimited wire
        // type. StartSubItem reserves room for the length, the TPlayer Write overload fills the
        // body, and EndSubItem completes the prefix, so these three calls must stay in this order.
        if(obj.player != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); {global::ProtoBuf.SubItemToken writeToken = ProtoWriter.StartSubItem(obj.player, dest); Write(obj.player, dest); ProtoWriter.EndSubItem(writeToken, dest);} }
        // Unknown fields captured by an earlier Read are written back after the known ones, so
        // values from a newer schema survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Pass an existing instance to merge into it, or null to have one created. Parent messages
    /// reuse this overload when they read a nested PlayerUpdated.
    /// </summary>
    private static global::network.PlayerUpdated Read(global::network.PlayerUpdated obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current sub-item or of the input, which ends
        // the loop. Fields may arrive in any order, and a repeated field number is simply
        // processed again.
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                // The current player is passed into the nested Read, so a second field-1 entry
                // merges into the first rather than starting a new TPlayer.
                case 1:
                    // The object is created and registered with the reader through NoteObject on
                    // the first field seen. The same guarded line appears in every case because
                    // any case can be the first to run.
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PlayerUpdated(), source);
                    {global::network.TPlayer value = obj.player; var tok = ProtoReader.StartSubItem(source); value = Read(value, source); ProtoReader.EndSubItem(tok, source); if (value != null) obj.player = value;}
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PlayerUpdated(), source);
                    // Unrecognized field numbers are copied into the object's extension data
                    // instead of being dropped, which is what lets Write emit them again later.
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        // An empty body reaches this point with obj still null, so callers get a fresh instance
        // rather than null.
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.PlayerUpdated(), source);
        return obj;
    }

    /// <summary>
    /// The message has no known fields, so its encoding consists only of its extension data. With
    /// no extension data, it encodes to zero bytes.
    /// </summary>
    private static void Write(global::network.PlayMoralEducation obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.PlayMoralEducation)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.PlayMoralEducation), obj.GetType());
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::network.PlayMoralEducation Read(global::network.PlayMoralEducation obj, ProtoReader source)
    {
        int num;
        // Every field that arrives falls to the default branch, so all of its content is kept as
        // extension data.
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PlayMoralEducation(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.PlayMoralEducation(), source);
        return obj;
    }

    private static void Write(global::network.PostFarmGuestbook obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.PostFarmGuestbook)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.PostFarmGuestbook), obj.GetType());
        // A playerID of 0 is omitted, so an explicit 0 and an absent field look the same on the
        // wire. A negative ID becomes a 10-byte varint because WriteInt64 does not zigzag-encode.
        if(obj.playerID != default(long)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(obj.playerID, dest); }
        // Both null and empty text are skipped. An empty string therefore does not overwrite the
        // text a reader's target object already holds.
        if(obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(obj.text, dest); }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::network.PostFarmGuestbook Read(global::network.PostFarmGuestbook obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PostFarmGuestbook(), source);
                    // A later duplicate of field 1 replaces this value, which matches protobuf's
                    // last-one-wins rule for scalars.
                    obj.playerID = source.ReadInt64();
                    continue;
                // The null check after ReadString keeps the current text only when the reader
                // yields null. An empty string taken from the wire is still assigned.
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PostFarmGuestbook(), source);
                    {string value = source.ReadString(); if (value != null) obj.text = value;}
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PostFarmGuestbook(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.PostFarmGuestbook(), source);
        return obj;
    }

    private static void Write(global::network.PostFarmGuestbook.Result obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.PostFarmGuestbook.Result)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.PostFarmGuestbook.Result), obj.GetType());
        // A status of 0 is not written, so a zero status and a missing status decode the same way.
        if(obj.status != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.status, dest); }
        if(obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(obj.message, dest); }
        // The header here is 26, that is (3 << 3) | 2. A null guestbook is skipped entirely. A
        // non-null TGuestbook whose Write emits nothing still costs two bytes: the header and a
        // zero length.
        if(obj.guestbook != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); {global::ProtoBuf.SubItemToken writeToken = ProtoWriter.StartSubItem(obj.guestbook, dest); Write(obj.guestbook, dest); ProtoWriter.EndSubItem(writeToken, dest);} }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::network.PostFarmGuestbook.Result Read(global::network.PostFarmGuestbook.Result obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PostFarmGuestbook.Result(), source);
                    // ReadInt32 accepts the varint that WriteInt32 produced, including the 10-byte
                    // sign-extended form used for negative values.
                    obj.status = source.ReadInt32();
                    continue;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PostFarmGuestbook.Result(), source);
                    {string value = source.ReadString(); if (value != null) obj.message = value;}
                    continue;
                // The existing guestbook is handed to the nested Read, so repeated field-3 entries
                // merge into one TGuestbook.
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PostFarmGuestbook.Result(), source);
                    {global::network.TGuestbook value = obj.guestbook; var tok = ProtoReader.StartSubItem(source); value = Read(value, source); ProtoReader.EndSubItem(tok, source); if (value != null) obj.guestbook = value;}
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PostFarmGuestbook.Result(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.PostFarmGuestbook.Result(), source);
        return obj;
    }

    private static void Write(global::network.ProgressStateUpdated obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.ProgressStateUpdated)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.ProgressStateUpdated), obj.GetType());
        // False is the default, so only true is written, as varint 1 under header 8.
        if(obj.show != default(bool)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteBoolean(obj.show, dest); }
        // The Fixed32 wire type stores the float as 4 little-endian bytes under header 21, that is
        // (2 << 3) | 5. The default check treats -0.0 as equal to 0 and skips it, while NaN
        // compares unequal and is written.
        if(obj.speed != default(float)) { ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest); ProtoWriter.WriteSingle(obj.speed, dest); }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::network.ProgressStateUpdated Read(global::network.ProgressStateUpdated obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.ProgressStateUpdated(), source);
                    obj.show = source.ReadBoolean();
                    continue;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.ProgressStateUpdated(), source);
                    // ReadSingle reads exactly 4 bytes. When speed is omitted, the object keeps
                    // whatever speed it already had.
                    obj.speed = source.ReadSingle();
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.ProgressStateUpdated(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.ProgressStateUpdated(), source);
        return obj;
    }

    private static void Write(global::network.PutTile obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.PutTile)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.PutTile), obj.GetType());
        // layerID, posX and posY are each dropped when 0. A placement at the origin on layer 0
        // therefore sends none of fields 1 to 3.
        if(obj.layerID != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.layerID, dest); }
        if(obj.posX != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.posX, dest); }
        if(obj.posY != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.posY, dest); }
        // Field 4 nests a TTile using the same start, write, end sub-item sequence as the other
        // nested messages.
        if(obj.tile != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, dest); {global::ProtoBuf.SubItemToken writeToken = ProtoWriter.StartSubItem(obj.tile, dest); Write(obj.tile, dest); ProtoWriter.EndSubItem(writeToken, dest);} }
        // itemID is written after the nested tile. Read dispatches on field number, so the order
        // on the wire does not affect decoding.
        if(obj.itemID != default(long)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt64(obj.itemID, dest); }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fields 1 to 3 and 5 overwrite scalar members, while field 4 merges into the tile the object
    /// already holds.
    /// </summary>
    private static global::network.PutTile Read(global::network.PutTile obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile(), source);
                    obj.layerID = source.ReadInt32();
                    continue;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile(), source);
                    obj.posX = source.ReadInt32();
                    continue;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile(), source);
                    obj.posY = source.ReadInt32();
                    continue;
                case 4:
                    // Two field-4 entries in one body merge the second into the first, because the
                    // current tile is what the nested Read receives.
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile(), source);
                    {global::network.TTile value = obj.tile; var tok = ProtoReader.StartSubItem(source); value = Read(value, source); ProtoReader.EndSubItem(tok, source); if (value != null) obj.tile = value;}
                    continue;
                case 5:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile(), source);
                    // Field 5 is read as a 64-bit varint. A value written as Int32 would still
                    // decode here because both use the same varint encoding.
                    obj.itemID = source.ReadInt64();
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile(), source);
        return obj;
    }

    /// <summary>
    /// The numbering is shifted from PutTile: layerID is field 1 there and field 3 here. A PutTile
    /// body read as this type would therefore move values into the wrong members.
    /// </summary>
    private static void Write(global::network.PutTile.Result obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.PutTile.Result)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.PutTile.Result), obj.GetType());
        if(obj.status != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.status, dest); }
        if(obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(obj.message, dest); }
        if(obj.layerID != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.layerID, dest); }
        if(obj.posX != default(int)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.posX, dest); }
        if(obj.posY != default(int)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.posY, dest); }
        // Field 6 carries the resulting tile under header 50, that is (6 << 3) | 2, and is skipped
        // when null.
        if(obj.tile != null) { ProtoWriter.WriteFieldHeader(6, WireType.String, dest); {global::ProtoBuf.SubItemToken writeToken = ProtoWriter.StartSubItem(obj.tile, dest); Write(obj.tile, dest); ProtoWriter.EndSubItem(writeToken, dest);} }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// status and message come first. The echoed layer, position and tile follow as fields 3 to 6.
    /// </summary>
    private static global::network.PutTile.Result Read(global::network.PutTile.Result obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile.Result(), source);
                    obj.status = source.ReadInt32();
                    continue;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile.Result(), source);
                    {string value = source.ReadString(); if (value != null) obj.message = value;}
                    continue;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile.Result(), source);
                    obj.layerID = source.ReadInt32();
                    continue;
                case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile.Result(), source);
                    obj.posX = source.ReadInt32();
                    continue;
                case 5:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile.Result(), source);
                    obj.posY = source.ReadInt32();
                    continue;
                // The current tile is passed into the nested Read, so incoming tile data merges
                // into the existing TTile.
                case 6:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile.Result(), source);
                    {global::network.TTile value = obj.tile; var tok = ProtoReader.StartSubItem(source); value = Read(value, source); ProtoReader.EndSubItem(tok, source); if (value != null) obj.tile = value;}
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile.Result(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutTile.Result(), source);
        return obj;
    }

    /// <summary>
    /// The layout of fields 1 to 4 matches PutTile, but there is no itemID.
    /// </summary>
    private static void Write(global::network.PutWaterTile obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.PutWaterTile)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.PutWaterTile), obj.GetType());
        if(obj.layerID != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.layerID, dest); }
        if(obj.posX != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.posX, dest); }
        if(obj.posY != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.posY, dest); }
        if(obj.tile != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, dest); {global::ProtoBuf.SubItemToken writeToken = ProtoWriter.StartSubItem(obj.tile, dest); Write(obj.tile, dest); ProtoWriter.EndSubItem(writeToken, dest);} }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::network.PutWaterTile Read(global::network.PutWaterTile obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile(), source);
                    obj.layerID = source.ReadInt32();
                    continue;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile(), source);
                    obj.posX = source.ReadInt32();
                    continue;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile(), source);
                    obj.posY = source.ReadInt32();
                    continue;
                case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile(), source);
                    {global::network.TTile value = obj.tile; var tok = ProtoReader.StartSubItem(source); value = Read(value, source); ProtoReader.EndSubItem(tok, source); if (value != null) obj.tile = value;}
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile(), source);
                    // A PutTile body decoded as this type would put its field-5 itemID here in
                    // extension data, rather than losing it.
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile(), source);
        return obj;
    }

    /// <summary>
    /// Unlike PutTile.Result, this reply carries only status, message and tile, with the tile at
    /// field 3 under header 26.
    /// </summary>
    private static void Write(global::network.PutWaterTile.Result obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.PutWaterTile.Result)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.PutWaterTile.Result), obj.GetType());
        if(obj.status != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.status, dest); }
        if(obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(obj.message, dest); }
        if(obj.tile != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); {global::ProtoBuf.SubItemToken writeToken = ProtoWriter.StartSubItem(obj.tile, dest); Write(obj.tile, dest); ProtoWriter.EndSubItem(writeToken, dest);} }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::network.PutWaterTile.Result Read(global::network.PutWaterTile.Result obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile.Result(), source);
                    obj.status = source.ReadInt32();
                    continue;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile.Result(), source);
                    {string value = source.ReadString(); if (value != null) obj.message = value;}
                    continue;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile.Result(), source);
                    {global::network.TTile value = obj.tile; var tok = ProtoReader.StartSubItem(source); value = Read(value, source); ProtoReader.EndSubItem(tok, source); if (value != null) obj.tile = value;}
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile.Result(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.PutWaterTile.Result(), source);
        return obj;
    }

    private static void Write(global::network.ReadMail obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.ReadMail)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.ReadMail), obj.GetType());
        // A mailID of 0 is not written. Negative IDs take the 10-byte varint form.
        if(obj.mailID != default(long)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(obj.mailID, dest); }
        // Each string in args becomes its own field-2 entry under header 18, so three strings emit
        // three headers. An empty list and a null list both emit nothing. Strings are never
        // packed, because packing applies only to scalar types.
        if(obj.args != null) { foreach(string subItem in obj.args) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(subItem, dest); } }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::network.ReadMail Read(global::network.ReadMail obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.ReadMail(), source);
                    // A repeated field 1 replaces the earlier mailID.
                    obj.mailID = source.ReadInt64();
                    continue;
                // After the first entry, TryReadFieldHeader consumes the following headers only
                // while they repeat field 2, so each run of adjacent entries is read in one pass.
                // An entry that comes after a different field re-enters this case on a later loop
                // iteration.
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.ReadMail(), source);
                    {global::System.Collections.Generic.List<string> value = obj.args; if(value == null) value = new global::System.Collections.Generic.List<string>(); int fNum = source.FieldNumber; do {value.Add(source.ReadString());} while (source.TryReadFieldHeader(fNum));}
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::network.ReadMail(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::network.ReadMail(), source);
        return obj;
    }

    private static void Write(global::network.ReadMail.Result obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::network.ReadMail.Result)) TypeModel.ThrowUnexpectedSubtype(typeof(global::network.ReadMail.Result), obj.GetType());
        // A status of 0 is omitted, the same as in the other Result messages here.
        if(obj.status != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.status, dest); }
        if(obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(obj.message, dest); }
        // The player sub-message uses header 26, that is (3 << 3) | 2. It goes through the TPlayer
        // Write overload that PlayerUpdated also uses, so any change to that overload affects both
        // messages.
        if(obj.player != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); {global::ProtoBuf.SubItemToken writeToken = ProtoWriter.StartSubItem(obj.player, dest); Write(obj.player, dest); ProtoWriter.EndSubItem(writeToken, dest);} }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    #endregion
}
