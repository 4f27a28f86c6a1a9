public sealed partial class NetworkSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a TField from the reader's current message, creating one if value is null, and returns
    /// it. If an instance is passed in, the data merges into it. A scalar field that appears twice
    /// keeps the last value. A string replaces the old one only when a string comes back. Every
    /// case creates the instance on first need, and so does the step after the loop. This means a
    /// null input with no fields still yields an instance, so the method never returns null.
    /// </summary>
    private static network.TField Read(network.TField value, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns the next field number, or 0 at the end of the current message.
        // Inside a nested message, the limit set by StartSubItem makes it return 0 at the
        // sub-message's last byte, which ends this loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    {
                        // Any case can be the first field seen, so each one repeats the lazy
                        // creation. NoteObject registers the new instance with the reader right
                        // after construction, before any of its fields are read.
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Field 1 is a varint Int32. If it arrives twice, for example 5 then 7, id
                        // ends as 7.
                        value.id = reader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        string name = reader.ReadString();
                        // The guard keeps the previous name if no string comes back. A zero-length
                        // string on the wire is still assigned, as an empty string.
                        if (!object.ReferenceEquals(name, null)) {
                            value.name = name;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // resID and ownerPlayerID (field 8) are both read as 64-bit varints.
                        // Values beyond the Int32 range therefore survive intact.
                        value.resID = reader.ReadInt64();
                        continue;
                    }
                case 4:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        string fileName = reader.ReadString();
                        if (!object.ReferenceEquals(fileName, null)) {
                            value.fileName = fileName;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.flags = reader.ReadInt32();
                        continue;
                    }
                case 6:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // AppendBytes adds this occurrence's bytes onto the existing data array
                        // instead of replacing it. If field 6 arrives twice, first with 3 bytes
                        // and then with 2, data ends up 5 bytes long.
                        var data = ProtoBuf.ProtoReader.AppendBytes(value.data, reader);
                        if (!object.ReferenceEquals(data, null)) {
                            value.data = data;
                        }
                        continue;
                    }
                case 7:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Field 7 is a repeated sub-message. When objects already holds a list,
                        // the decoded entries are added to that same list, so merging into an
                        // existing TField keeps its old entries in front.
                        var list = value.objects;
                        if (object.Equals(list, null)) {
                            list = new global::System.Collections.Generic.List<network.TMapObject>();
                        }
                        // FieldNumber is captured before the loop so TryReadFieldHeader consumes
                        // the next tag only if it has the same number. A run of adjacent field-7
                        // entries is then read in one pass, and a different tag is left for the
                        // outer while loop.
                        var fieldNumber = reader.FieldNumber;
                        do {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes. The nested Read therefore stops at the sub-message
                            // boundary, and EndSubItem restores the outer message's limit before
                            // the next tag is read.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing default makes each element start from null. The TMapObject
                            // overload then builds a fresh instance per entry instead of merging
                            // every entry into one object.
                            var item = Read(default(network.TMapObject), reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 8:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.ownerPlayerID = reader.ReadInt64();
                        continue;
                    }
                case 9:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Same pattern as name and fileName: a null result leaves the old
                        // introduction in place.
                        string introduction = reader.ReadString();
                        if (!object.ReferenceEquals(introduction, null)) {
                            value.introduction = introduction;
                        }
                        continue;
                    }
                default:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TField();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Unknown field numbers land here. AppendExtensionData stores the raw
                        // field in the object's extension data so a later write can emit it again.
                        // That is why the instance must exist even for a field it has no member
                        // for.
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        // Reached only when no instance was passed in and the message had no fields, for example a
        // zero-length sub-message. Creating one here keeps the result non-null.
        if (object.Equals(value, null)) {
            value = new network.TField();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes posX and posY as tagged fields, each only when it is not 0, followed by any stored
    /// extension data. A position at the origin with no extension data produces no bytes.
    /// </summary>
    private static void Write(network.TFieldAttackPosition value, ProtoBuf.ProtoWriter writer) {
        // These writers know only the exact type's members, so a derived instance is rejected here
        // instead of being written without its extra members. value must be non-null, because
        // GetType is called on it first.
        if (!object.ReferenceEquals(value.GetType(), typeof(network.TFieldAttackPosition))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.TFieldAttackPosition), value.GetType());
        }
        var posX = value.posX;
        // Comparing with 0f skips both 0.0 and -0.0, since they compare equal, while NaN is
        // unequal and is written. Field 1 with the Fixed32 wire type (5) gives the tag byte (1 <<
        // 3) | 5 = 0x0D, followed by the four bytes of the float.
        if (posX != default(float)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(posX, writer);
        }
        var posY = value.posY;
        if (posY != default(float)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(posY, writer);
        }
        // Writes back unknown fields kept from an earlier Read, after the known fields. Data this
        // type has no member for then survives a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Same merge pattern as the TField reader: each coordinate keeps its last occurrence, and
    /// unknown tags go to extension data.
    /// </summary>
    private static network.TFieldAttackPosition Read(network.TFieldAttackPosition value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldAttackPosition();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // ReadSingle takes four bytes, matching the Fixed32 wire type that the
                        // writer uses for this field.
                        value.posX = reader.ReadSingle();
                        continue;
                    }
                case 2:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldAttackPosition();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.posY = reader.ReadSingle();
                        continue;
                    }
                default:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldAttackPosition();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        if (object.Equals(value, null)) {
            value = new network.TFieldAttackPosition();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Emits fields in number order 1 to 7, with the layers written as field 3 between height and
    /// maxWidth. Zero integers are skipped, so a reader cannot tell width 0 from an absent width.
    /// </summary>
    private static void Write(network.TFieldData value, ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(value.GetType(), typeof(network.TFieldData))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.TFieldData), value.GetType());
        }
        var width = value.width;
        if (width != default(int)) {
            // Int32 goes out as a varint after the tag byte 0x08. For example, 100 is one byte
            // (0x64) and 300 is two (0xAC 0x02). A negative value is sign-extended to 64 bits and
            // takes ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(width, writer);
        }
        var height = value.height;
        if (height != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(height, writer);
        }
        var layers = value.layers;
        // A null list writes nothing. An empty list also writes nothing because the loop never
        // runs, so a reader cannot tell the two apart.
        if ((object.ReferenceEquals(null, layers))) {
        } else {
            foreach (var layer in layers) {
                // Each layer is its own length-delimited entry with tag (3 << 3) | 2 = 0x1A, not
                // one packed block, so three layers give three field-3 entries. StartSubItem opens
                // the length prefix, Write(layer) emits the body, and EndSubItem completes the
                // prefix once the body size is known.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(layer, writer);
                Write(layer, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        var maxWidth = value.maxWidth;
        if (maxWidth != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(maxWidth, writer);
        }
        var maxHeight = value.maxHeight;
        if (maxHeight != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(maxHeight, writer);
        }
        var minWidth = value.minWidth;
        if (minWidth != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(minWidth, writer);
        }
        var minHeight = value.minHeight;
        if (minHeight != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(minHeight, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Mirrors the writer above. Each layer is read as its own sub-message, and unknown tags go to
    /// extension data.
    /// </summary>
    private static network.TFieldData Read(network.TFieldData value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldData();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.width = reader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldData();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.height = reader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldData();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // When layers already holds a list, decoded layers are added to it, so
                        // existing layers stay in front of the new ones.
                        var list = value.layers;
                        if (object.Equals(list, null)) {
                            list = new global::System.Collections.Generic.List<network.TFieldLayer>();
                        }
                        // Field-3 entries that are not adjacent, for example separated by a field
                        // 4, come back into this case on a later pass of the outer loop. They are
                        // then read as a second run.
                        var fieldNumber = reader.FieldNumber;
                        do {
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each layer is decoded by the TFieldLayer reader below, starting from
                            // null.
                            var item = Read(default(network.TFieldLayer), reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 4:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldData();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.maxWidth = reader.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldData();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.maxHeight = reader.ReadInt32();
                        continue;
                    }
                case 6:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldData();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.minWidth = reader.ReadInt32();
                        continue;
                    }
                case 7:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldData();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.minHeight = reader.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldData();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        if (object.Equals(value, null)) {
            value = new network.TFieldData();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes id as field 1 and then each tile as a separate field-2 sub-message. tiles is an array
    /// here, and the reader below rebuilds it as a new array.
    /// </summary>
    private static void Write(network.TFieldLayer value, ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(value.GetType(), typeof(network.TFieldLayer))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.TFieldLayer), value.GetType());
        }
        var id = value.id;
        if (id != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        var tiles = value.tiles;
        // A null tiles array writes no field 2, and an empty array writes none either. On reading,
        // both leave tiles as it was on the instance.
        if ((object.ReferenceEquals(null, tiles))) {
        } else {
            foreach (var tile in tiles) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(tile, writer);
                Write(tile, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Same merge loop as the other readers. Field 2 differs because tiles is an array, which
    /// cannot grow in place.
    /// </summary>
    private static network.TFieldLayer Read(network.TFieldLayer value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldLayer();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.id = reader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldLayer();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // The case copies the current tiles into a new list, adds the decoded
                        // ones, and then assigns a new array. For example, 2 existing tiles plus 3
                        // incoming entries give a 5-element array; the old array object is
                        // replaced, not changed.
                        var list = new global::System.Collections.Generic.List<network.TTile>();
                        if (!object.Equals(value.tiles, null)) {
                            list.AddRange(value.tiles);
                        }
                        // Tiles in one run of adjacent field-2 entries are read together before
                        // the array is rebuilt once.
                        var fieldNumber = reader.FieldNumber;
                        do {
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = Read(default(network.TTile), reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        // ToArray runs after each run ends. A later, non-adjacent run of field 2
                        // repeats the copy, so its tiles are added after the earlier ones.
                        value.tiles = list.ToArray();
                        continue;
                    }
                default:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TFieldLayer();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        if (object.Equals(value, null)) {
            value = new network.TFieldLayer();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes id, then the player as a nested field-2 message, then text and createdAt. Each is
    /// skipped when it holds its default, null or the empty string.
    /// </summary>
    private static void Write(network.TGuestbook value, ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(value.GetType(), typeof(network.TGuestbook))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.TGuestbook), value.GetType());
        }
        var id = value.id;
        if (id != default(long)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(id, writer);
        }
        var player = value.player;
        // A null player writes no field 2. A non-null player is always written inside a
        // length-delimited entry. If its writer emits nothing, the entry is just the tag and a
        // zero length byte.
        if ((object.ReferenceEquals(null, player))) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            var token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
            Write(player, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        var text = value.text;
        // Both null and the empty string are skipped. After a round trip, an empty text therefore
        // comes back as whatever text holds on a fresh instance.
        if ((object.ReferenceEquals(null, text))) {
        } else if (text == "") {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        var createdAt = value.createdAt;
        // createdAt is a 64-bit varint and is skipped only when it is exactly 0.
        if (createdAt != default(long)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(createdAt, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a TGuestbook with the same lazy-create and merge loop. The nested player is read
    /// through its own overload inside a sub-item.
    /// </summary>
    private static network.TGuestbook Read(network.TGuestbook value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TGuestbook();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.id = reader.ReadInt64();
                        continue;
                    }
                case 2:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TGuestbook();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // The sub-item bounds the nested read to the player's bytes, so the
                        // player's reader stops at its own end and control comes back here.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The existing player is passed in, so a second field-2 entry merges into
                        // the player built from the first rather than replacing it.
                        var player = Read(value.player, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (!object.ReferenceEquals(player, null)) {
                            value.player = player;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TGuestbook();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // A present but empty text on the wire sets text to the empty string, even
                        // though the writer never sends one.
                        var text = reader.ReadString();
                        if (!object.ReferenceEquals(text, null)) {
                            value.text = text;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TGuestbook();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.createdAt = reader.ReadInt64();
                        continue;
                    }
                default:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TGuestbook();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        if (object.Equals(value, null)) {
            value = new network.TGuestbook();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes the three string fields 1 to 3, each left out when it is null or empty. An instance
    /// with all three empty and no extension data writes no bytes.
    /// </summary>
    private static void Write(network.TIceServer value, ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(value.GetType(), typeof(network.TIceServer))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.TIceServer), value.GetType());
        }
        var url = value.url;
        if ((object.ReferenceEquals(null, url))) {
        } else if (url == "") {
        } else {
            // Tag 0x0A, (1 << 3) | 2, comes first. The string follows as UTF-8 bytes behind a
            // varint byte count.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(url, writer);
        }
        var username = value.username;
        if ((object.ReferenceEquals(null, username))) {
        } else if (username == "") {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(username, writer);
        }
        var password = value.password;
        if ((object.ReferenceEquals(null, password))) {
        } else if (password == "") {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(password, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads url, username and password by field number. Strings that are absent keep the values
    /// already on the instance.
    /// </summary>
    private static network.TIceServer Read(network.TIceServer value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TIceServer();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        var url = reader.ReadString();
                        if (!object.ReferenceEquals(url, null)) {
                            value.url = url;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TIceServer();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        var username = reader.ReadString();
                        if (!object.ReferenceEquals(username, null)) {
                            value.username = username;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TIceServer();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        var password = reader.ReadString();
                        if (!object.ReferenceEquals(password, null)) {
                            value.password = password;
                        }
                        continue;
                    }
                default:
                    {
                        // The lazy creation here also covers a message whose only fields are
                        // unknown ones, so those fields still have an object to be stored on.
                        if (object.Equals(value, null)) {
                            value = new network.TIceServer();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        if (object.Equals(value, null)) {
            value = new network.TIceServer();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes fields in ascending number order, but the numbers are not contiguous. Fields 2 and 12
    /// are never written here, and the last field jumps from 20 to 100.
    /// </summary>
    private static void Write(network.TItem value, ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(value.GetType(), typeof(network.TItem))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.TItem), value.GetType());
        }
        var id = value.id;
        if (id != default(long)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(id, writer);
        }
        var dataID = value.dataID;
        if (dataID != default(long)) {
            // dataID uses field 3. The reader treats an incoming field 2 as unknown and keeps it
            // as extension data.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(dataID, writer);
        }
        var count = value.count;
        if (count != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        }
        // untilAt is a 64-bit varint that is skipped only when it is 0.
        var untilAt = value.untilAt;
        if (untilAt != default(long)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(untilAt, writer);
        }
        var desc = value.desc;
        // desc and name (field 10) are left out when null or empty, like the other string members.
        if ((object.ReferenceEquals(null, desc))) {
        } else if (desc == "") {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(desc, writer);
        }
        var level = value.level;
        if (level != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        }
        var exp = value.exp;
        if (exp != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
        }
        var maxEXP = value.maxEXP;
        if (maxEXP != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(maxEXP, writer);
        }
        var name = value.name;
        if ((object.ReferenceEquals(null, name))) {
        } else if (name == "") {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        var grade = value.grade;
        if (grade != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(grade, writer);
        }
        var locked = value.locked;
        // Only true is written, as the single varint byte 1 after the tag (13 << 3) | 0 = 0x68.
        // false is never sent, so reading leaves locked unchanged on a merged instance.
        if (locked != default(bool)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(locked, writer);
        }
        var life = value.life;
        if (life != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(life, writer);
        }
        var stats = value.stats;
        if ((object.ReferenceEquals(null, stats))) {
        } else {
            foreach (var stat in stats) {
                // Tag (20 << 3) | 2 = 162 is above 127, so it takes two varint bytes, 0xA2 0x01,
                // in front of each stat entry.
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(stat, writer);
                Write(stat, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        var order = value.order;
        if (order != default(float)) {
            // The tag for field 100, (100 << 3) | 5 = 805, is written as the varint bytes 0xA5
            // 0x06, followed by the four bytes of the float.
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(order, writer);
        }
        // Extension data is written last, after field 100, whatever field numbers it holds.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a TItem with the same merge loop. Tags 2 and 12 have no case, so they fall into
    /// default along with any other unknown numbers.
    /// </summary>
    private static network.TItem Read(network.TItem value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.id = reader.ReadInt64();
                        continue;
                    }
                case 3:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Reading field 3 here matches the writer above, which sends dataID under
                        // that number.
                        value.dataID = reader.ReadInt64();
                        continue;
                    }
                case 4:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.count = reader.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.untilAt = reader.ReadInt64();
                        continue;
                    }
                case 6:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        var desc = reader.ReadString();
                        if (!object.ReferenceEquals(desc, null)) {
                            value.desc = desc;
                        }
                        continue;
                    }
                case 7:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.level = reader.ReadInt32();
                        continue;
                    }
                case 8:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.exp = reader.ReadInt32();
                        continue;
                    }
                case 9:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.maxEXP = reader.ReadInt32();
                        continue;
                    }
                case 10:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        var name = reader.ReadString();
                        if (!object.ReferenceEquals(name, null)) {
                            value.name = name;
                        }
                        continue;
                    }
                case 11:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.grade = reader.ReadInt32();
                        continue;
                    }
                case 13:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Reads the varint written for field 13. A message that leaves out field
                        // 13 keeps whatever locked already holds.
                        value.locked = reader.ReadBoolean();
                        continue;
                    }
                case 14:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.life = reader.ReadInt32();
                        continue;
                    }
                case 20:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // When stats already holds a list, decoded stats are added to it, so
                        // merging keeps the earlier entries.
                        var list = value.stats;
                        if (object.Equals(list, null)) {
                            list = new global::System.Collections.Generic.List<network.TPetStat>();
                        }
                        // Each entry is decoded by the TPetStat overload from a null start, inside
                        // its own sub-item, for as long as the next tag is again field 20.
                        var fieldNumber = reader.FieldNumber;
                        do {
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = Read(default(network.TPetStat), reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 100:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // order is read as a Fixed32 float to match the writer's wire type for
                        // field 100.
                        value.order = reader.ReadSingle();
                        continue;
                    }
                default:
                    {
                        if (object.Equals(value, null)) {
                            value = new network.TItem();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Besides unknown numbers, this is where fields 2 and 12 end up, because
                        // neither has a case above.
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        // Covers a null input with an empty message, so callers such as list readers always add a
        // non-null item.
        if (object.Equals(value, null)) {
            value = new network.TItem();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
