/*
 * Converts a set of network message types to and from the protobuf wire format, with one static
 * Write and one static Read per type inside the NetworkSerializer type model. Each Write refuses
 * subclasses and emits only fields that differ from 0, null or the empty string. It then replays
 * any unknown fields kept on the object from an earlier read. Each Read loops over field headers
 * until the reader reports the end of the message, creates the target object when the first field
 * arrives, fills the fields it knows by number and hands every other field to the object's
 * extension store. Nested messages such as TField and TFieldAttackPosition are framed by
 * StartSubItem/EndSubItem around a call to another Write or Read overload of this class, which
 * keeps the length prefix and the nested bytes in step.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class NetworkSerializer : TypeModel
{
    /// <summary>
    /// Writes status as varint field 1 and message as length-delimited field 2. A status of 0 and a
    /// null or empty message are left out, so the receiver treats them as absent and keeps its own
    /// defaults. Example: status 3 with a null message produces only the header byte 0x08 (field 1
    /// shifted left three bits, wire type 0) and the varint 0x03, followed by any stored extension
    /// bytes.
    /// </summary>
    private static void Write(network.DestroyClan.Result value, ProtoWriter writer)
    {
        // The check compares the exact runtime type, so an instance of a class derived from Result
        // is refused instead of being written without its extra members. value must be non-null,
        // because GetType is called on it.
        if (value.GetType() != typeof(network.DestroyClan.Result))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.DestroyClan.Result), value.GetType());
        }
        int num = value.status;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        string text = value.message;
        // Both null and "" are skipped, so on the wire an empty message cannot be told apart from
        // one that was never set.
        if (text != null && !(text == ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        // Unknown fields captured by an earlier Read are written last, so fields this code does
        // not know still travel on when the message is sent again.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads into value when a value is passed, which merges new fields over existing ones;
    /// otherwise it builds a new Result. ReadFieldHeader returns 0 at the end of the current
    /// message or sub-item, and that ends the loop. A field number that appears twice overwrites
    /// the earlier value: for the bytes 08 01 08 02, status ends as 2.
    /// </summary>
    private static network.DestroyClan.Result Read(network.DestroyClan.Result value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    // Any field number other than 1 or 2 is kept as extension data on the object,
                    // so the object has to exist before AppendExtensionData runs.
                    if (value == null)
                    {
                        value = new network.DestroyClan.Result();
                        // NoteObject registers the new instance with the reader straight after it
                        // is created, so the reader knows about it before any of its fields are
                        // filled.
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
                }
                if (value == null)
                {
                    value = new network.DestroyClan.Result();
                    ProtoReader.NoteObject(value, reader);
                }
                // When the read yields null, the message already held is kept rather than cleared.
                string text = reader.ReadString();
                if (text != null)
                {
                    value.message = text;
                    continue;
                }
                continue;
            }
            else
            {
                if (value == null)
                {
                    value = new network.DestroyClan.Result();
                    ProtoReader.NoteObject(value, reader);
                }
                // The varint is taken as a raw 32-bit status, and no check against a set of known
                // codes is made here.
                value.status = reader.ReadInt32();
            }
        }
        // A body with no fields at all, such as a zero-length sub-item, still gets a fresh
        // instance here, so the method never returns null.
        if (value == null)
        {
            value = new network.DestroyClan.Result();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes id as varint field 1, skipped when it is 0, and each string in args as its own field
    /// 2 with one header per entry, in list order. A null or empty list writes nothing for field 2.
    /// </summary>
    private static void Write(network.DoClanFeature value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.DoClanFeature))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.DoClanFeature), value.GetType());
        }
        long num = value.id;
        if (num != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num, writer);
        }
        List<string> list = value.args;
        if (list != null)
        {
            // Strings are length-delimited, so the repeated entries cannot be packed, and every
            // element repeats the field 2 header.
            using (List<string>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string text = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(text, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Merges into value, or into a new DoClanFeature created on the first field. id comes from
    /// field 1, the repeated strings come from field 2, and unknown numbers go to extension data.
    /// </summary>
    private static network.DoClanFeature Read(network.DoClanFeature value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        value = new network.DoClanFeature();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                }
                else
                {
                    if (value == null)
                    {
                        value = new network.DoClanFeature();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // Entries are appended to the list taken from value.args, or to a new list
                    // when that is null, in the order they appear on the wire.
                    List<string> list = value.args;
                    if (list == null)
                    {
                        list = new List<string>();
                    }
                    // The field number is saved so TryReadFieldHeader consumes the next header
                    // only while it repeats that same number. For a run of field 2, field 2, field
                    // 1, the loop reads two strings and leaves field 1 for the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (value == null)
                {
                    value = new network.DoClanFeature();
                    ProtoReader.NoteObject(value, reader);
                }
                // A second field 1 replaces the id read earlier.
                value.id = reader.ReadInt64();
            }
        }
        if (value == null)
        {
            value = new network.DoClanFeature();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Uses the same layout as the DestroyClan.Result writer: status as varint field 1 and message
    /// as length-delimited field 2, with zero and empty values left out.
    /// </summary>
    private static void Write(network.DoClanFeatureResult value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.DoClanFeatureResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.DoClanFeatureResult), value.GetType());
        }
        int num = value.status;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        string text = value.message;
        if (text != null && !(text == ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads status from field 1 and message from field 2, creating the result on the first field
    /// it meets. Other numbers go to extension data, and a repeated field overwrites the first
    /// occurrence.
    /// </summary>
    private static network.DoClanFeatureResult Read(network.DoClanFeatureResult value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        value = new network.DoClanFeatureResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
                }
                if (value == null)
                {
                    value = new network.DoClanFeatureResult();
                    ProtoReader.NoteObject(value, reader);
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    value.message = text;
                    continue;
                }
                continue;
            }
            else
            {
                if (value == null)
                {
                    value = new network.DoClanFeatureResult();
                    ProtoReader.NoteObject(value, reader);
                }
                value.status = reader.ReadInt32();
            }
        }
        if (value == null)
        {
            value = new network.DoClanFeatureResult();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes name as field 1 and secret as field 2, each only when non-null and non-empty. An
    /// EditRoom with both strings empty encodes as nothing but its extension data.
    /// </summary>
    private static void Write(network.EditRoom value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.EditRoom))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.EditRoom), value.GetType());
        }
        string name = value.name;
        if (name != null && !(name == ""))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        string secret = value.secret;
        if (secret != null && !(secret == ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(secret, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 fills name and field 2 fills secret. Fields that are not sent are left untouched, so
    /// merging into an existing EditRoom replaces only the strings present in the input.
    /// </summary>
    private static network.EditRoom Read(network.EditRoom value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        value = new network.EditRoom();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
                }
                if (value == null)
                {
                    value = new network.EditRoom();
                    ProtoReader.NoteObject(value, reader);
                }
                // A null from ReadString leaves the current secret in place.
                string secret = reader.ReadString();
                if (secret != null)
                {
                    value.secret = secret;
                    continue;
                }
                continue;
            }
            else
            {
                if (value == null)
                {
                    value = new network.EditRoom();
                    ProtoReader.NoteObject(value, reader);
                }
                // As with secret, a null read keeps the existing name.
                string name = reader.ReadString();
                if (name != null)
                {
                    value.name = name;
                    continue;
                }
                continue;
            }
        }
        if (value == null)
        {
            value = new network.EditRoom();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// The message has no fields of its own, so its body holds only the stored extension data and
    /// is empty when none was kept.
    /// </summary>
    private static void Write(network.EndedMoralEducation value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.EndedMoralEducation))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.EndedMoralEducation), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// No field number is known to this type, so every field found goes to extension data. An empty
    /// body still yields a new instance through the code after the loop.
    /// </summary>
    private static network.EndedMoralEducation Read(network.EndedMoralEducation value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new network.EndedMoralEducation();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new network.EndedMoralEducation();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// skillDataID and ownerID are written as varint fields 1 and 2 when non-zero. Each
    /// TFieldAttackPosition in data then becomes its own length-delimited field 3.
    /// </summary>
    private static void Write(network.FieldAttack value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.FieldAttack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.FieldAttack), value.GetType());
        }
        long skillDataID = value.skillDataID;
        if (skillDataID != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(skillDataID, writer);
        }
        long ownerID = value.ownerID;
        if (ownerID != 0L)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(ownerID, writer);
        }
        List<network.TFieldAttackPosition> list = value.data;
        if (list != null)
        {
            using (List<network.TFieldAttackPosition>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    network.TFieldAttackPosition tfieldAttackPosition = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // StartSubItem opens the length-prefixed frame for one position, and
                    // EndSubItem closes it once the nested Write has finished. Each token must be
                    // closed before the next header is written, or the framing of every following
                    // field would be off.
                    SubItemToken token = ProtoWriter.StartSubItem(tfieldAttackPosition, writer);
                    NetworkSerializer.Write(tfieldAttackPosition, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads fields 1 to 3 in any order. Field 3 holds nested positions, which are decoded one
    /// sub-item at a time, and other numbers go to extension data.
    /// </summary>
    private static network.FieldAttack Read(network.FieldAttack value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (value == null)
                        {
                            value = new network.FieldAttack();
                            ProtoReader.NoteObject(value, reader);
                        }
                        reader.AppendExtensionData(value);
                    }
                    else
                    {
                        if (value == null)
                        {
                            value = new network.FieldAttack();
                            ProtoReader.NoteObject(value, reader);
                        }
                        // Positions are appended to the list from value.data, or to a new list
                        // when that is null.
                        List<network.TFieldAttackPosition> list = value.data;
                        if (list == null)
                        {
                            list = new List<network.TFieldAttackPosition>();
                        }
                        // The number is kept so that consecutive field 3 entries are all read in
                        // this inner loop. The loop stops at the first header with a different
                        // number.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // Each position is read inside its own StartSubItem/EndSubItem pair,
                            // which limits the nested Read to that item's length. Passing null
                            // makes the nested Read start from no existing instance for every
                            // entry.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            network.TFieldAttackPosition item = NetworkSerializer.Read((network.TFieldAttackPosition)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                }
                else
                {
                    if (value == null)
                    {
                        value = new network.FieldAttack();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // ownerID and skillDataID are plain int64 varints, and a repeated header
                    // overwrites the earlier value.
                    value.ownerID = reader.ReadInt64();
                }
            }
            else
            {
                if (value == null)
                {
                    value = new network.FieldAttack();
                    ProtoReader.NoteObject(value, reader);
                }
                value.skillDataID = reader.ReadInt64();
            }
        }
        if (value == null)
        {
            value = new network.FieldAttack();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Carries only skillDataID as int64 varint field 1, which is left out when it is 0.
    /// </summary>
    private static void Write(network.FieldAttacked value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.FieldAttacked))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.FieldAttacked), value.GetType());
        }
        long num = value.skillDataID;
        if (num != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 sets skillDataID, and any other number goes to extension data.
    /// </summary>
    private static network.FieldAttacked Read(network.FieldAttacked value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (value == null)
                {
                    value = new network.FieldAttacked();
                    ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
            else
            {
                if (value == null)
                {
                    value = new network.FieldAttacked();
                    ProtoReader.NoteObject(value, reader);
                }
                value.skillDataID = reader.ReadInt64();
            }
        }
        if (value == null)
        {
            value = new network.FieldAttacked();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the nested TField as length-delimited field 1 when it is not null. A null field
    /// writes nothing, so the receiver keeps whatever field it already had.
    /// </summary>
    private static void Write(network.FieldUpdated value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.FieldUpdated))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.FieldUpdated), value.GetType());
        }
        network.TField tfield = value.field;
        if (tfield != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(tfield, writer);
            NetworkSerializer.Write(tfield, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 carries a nested TField and everything else goes to extension data. The object is
    /// created on the first field or after the loop.
    /// </summary>
    private static network.FieldUpdated Read(network.FieldUpdated value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (value == null)
                {
                    value = new network.FieldUpdated();
                    ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
            else
            {
                if (value == null)
                {
                    value = new network.FieldUpdated();
                    ProtoReader.NoteObject(value, reader);
                }
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // The current value.field is handed to the nested Read as its starting instance.
                // The result is stored back only when it is non-null, so a null result leaves the
                // previous field in place.
                network.TField tfield = NetworkSerializer.Read(value.field, reader);
                ProtoReader.EndSubItem(token, reader);
                if (tfield != null)
                {
                    value.field = tfield;
                }
            }
        }
        if (value == null)
        {
            value = new network.FieldUpdated();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes type as varint field 1, skipped when it is 0, and args as one field 2 per string. The
    /// layout matches the DoClanFeature writer, but with an int32 where that writer has an int64
    /// id.
    /// </summary>
    private static void Write(network.FireRoomEvent value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.FireRoomEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.FireRoomEvent), value.GetType());
        }
        int num = value.type;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        List<string> list = value.args;
        if (list != null)
        {
            using (List<string>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string text = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(text, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 is type and field 2 repeats once per string. Unknown numbers go to extension data.
    /// </summary>
    private static network.FireRoomEvent Read(network.FireRoomEvent value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        value = new network.FireRoomEvent();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                }
                else
                {
                    if (value == null)
                    {
                        value = new network.FireRoomEvent();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<string> list = value.args;
                    if (list == null)
                    {
                        list = new List<string>();
                    }
                    // The number is saved so the inner loop keeps reading strings only while the
                    // next header is also field 2.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (value == null)
                {
                    value = new network.FireRoomEvent();
                    ProtoReader.NoteObject(value, reader);
                }
                // type is taken as a raw 32-bit integer, and a later field 1 overwrites it.
                value.type = reader.ReadInt32();
            }
        }
        if (value == null)
        {
            value = new network.FireRoomEvent();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes only playerID as int64 varint field 1, which is omitted when it is 0. A FollowFriend
    /// with playerID 0 therefore arrives with whatever value the receiving constructor sets.
    /// </summary>
    private static void Write(network.FollowFriend value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.FollowFriend))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.FollowFriend), value.GetType());
        }
        long num = value.playerID;
        if (num != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 sets playerID, and any other number is kept as extension data.
    /// </summary>
    private static network.FollowFriend Read(network.FollowFriend value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (value == null)
                {
                    value = new network.FollowFriend();
                    ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
            else
            {
                if (value == null)
                {
                    value = new network.FollowFriend();
                    ProtoReader.NoteObject(value, reader);
                }
                value.playerID = reader.ReadInt64();
            }
        }
        if (value == null)
        {
            value = new network.FollowFriend();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Uses the same status/message layout as the other result writers: field 1 as a varint, field
    /// 2 as a string, and defaults left out.
    /// </summary>
    private static void Write(network.FollowFriendResult value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.FollowFriendResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.FollowFriendResult), value.GetType());
        }
        int num = value.status;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        string text = value.message;
        if (text != null && !(text == ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads status from field 1 and message from field 2. A null string read leaves message
    /// unchanged, and unknown numbers go to extension data.
    /// </summary>
    private static network.FollowFriendResult Read(network.FollowFriendResult value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        value = new network.FollowFriendResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
                }
                if (value == null)
                {
                    value = new network.FollowFriendResult();
                    ProtoReader.NoteObject(value, reader);
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    value.message = text;
                    continue;
                }
                continue;
            }
            else
            {
                if (value == null)
                {
                    value = new network.FollowFriendResult();
                    ProtoReader.NoteObject(value, reader);
                }
                value.status = reader.ReadInt32();
            }
        }
        if (value == null)
        {
            value = new network.FollowFriendResult();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes time as int64 varint field 1, which is left out when it is 0.
    /// </summary>
    private static void Write(network.FoundHideAndSeek value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.FoundHideAndSeek))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.FoundHideAndSeek), value.GetType());
        }
        long num = value.time;
        if (num != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 sets time, and other numbers are kept as extension data. An empty body still returns
    /// a new instance.
    /// </summary>
    private static network.FoundHideAndSeek Read(network.FoundHideAndSeek value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (value == null)
                {
                    value = new network.FoundHideAndSeek();
                    ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
            else
            {
                if (value == null)
                {
                    value = new network.FoundHideAndSeek();
                    ProtoReader.NoteObject(value, reader);
                }
                value.time = reader.ReadInt64();
            }
        }
        if (value == null)
        {
            value = new network.FoundHideAndSeek();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Uses the same single-field layout as FoundHideAndSeek: time as int64 varint field 1, omitted
    /// when it is 0.
    /// </summary>
    private static void Write(network.FoundMafiaGame value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.FoundMafiaGame))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.FoundMafiaGame), value.GetType());
        }
        long num = value.time;
        if (num != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 sets time, and every other number goes to extension data.
    /// </summary>
    private static network.FoundMafiaGame Read(network.FoundMafiaGame value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (value == null)
                {
                    value = new network.FoundMafiaGame();
                    ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
            else
            {
                if (value == null)
                {
                    value = new network.FoundMafiaGame();
                    ProtoReader.NoteObject(value, reader);
                }
                value.time = reader.ReadInt64();
            }
        }
        if (value == null)
        {
            value = new network.FoundMafiaGame();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes six varint fields in order: time (int64) as field 1, then rank, tier, wins, loses and
    /// escapes as int32 fields 2 to 6, each left out when it is 0. Example: time 0, rank 3 and wins
    /// 1 encode as 0x10 0x03 0x20 0x01, because each header byte is the field number shifted left
    /// three bits with wire type 0.
    /// </summary>
    private static void Write(network.FoundRankGame value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(network.FoundRankGame))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(network.FoundRankGame), value.GetType());
        }
        long time = value.time;
        if (time != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(time, writer);
        }
        int rank = value.rank;
        if (rank != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rank, writer);
        }
        int tier = value.tier;
        if (tier != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tier, writer);
        }
        int wins = value.wins;
        if (wins != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(wins, writer);
        }
        int loses = value.loses;
        if (loses != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(loses, writer);
        }
        int escapes = value.escapes;
        if (escapes != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(escapes, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// The nested checks match the field number against 1 through 6 and fall through to extension
    /// data for any other number. Fields may arrive in any order, and each assignment overwrites
    /// the previous one.
    /// </summary>
    private static network.FoundRankGame Read(network.FoundRankGame value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (value == null)
                                    {
                                        value = new network.FoundRankGame();
                                        ProtoReader.NoteObject(value, reader);
                                    }
                                    reader.AppendExtensionData(value);
                                }
                                else
                                {
                                    if (value == null)
                                    {
                                        value = new network.FoundRankGame();
                                        ProtoReader.NoteObject(value, reader);
                                    }
                                    value.escapes = reader.ReadInt32();
                                }
                            }
                            else
                            {
                                if (value == null)
                                {
                                    value = new network.FoundRankGame();
                                    ProtoReader.NoteObject(value, reader);
                                }
                                value.loses = reader.ReadInt32();
                            }
                        }
                        else
                        {
                            if (value == null)
                            {
                                value = new network.FoundRankGame();
                                ProtoReader.NoteObject(value, reader);
                            }
                            value.wins = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (value == null)
                        {
                            value = new network.FoundRankGame();
                            ProtoReader.NoteObject(value, reader);
                        }
                        value.tier = reader.ReadInt32();
                    }
                }
                else
                {
                    if (value == null)
                    {
                        value = new network.FoundRankGame();
                        ProtoReader.NoteObject(value, reader);
                    }
                    value.rank = reader.ReadInt32();
                }
            }
            else
            {
                if (value == null)
                {
                    value = new network.FoundRankGame();
                    ProtoReader.NoteObject(value, reader);
                }
                // time is the only 64-bit field here, while the other five are read as int32.
                value.time = reader.ReadInt64();
            }
        }
        // A body without fields still gives a fresh FoundRankGame whose counters are the
        // constructor's values.
        if (value == null)
        {
            value = new network.FoundRankGame();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
