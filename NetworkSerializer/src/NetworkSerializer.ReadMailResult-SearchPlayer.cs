public sealed partial class NetworkSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Builds a ReadMail.Result from the reader's current message, or merges into one. When obj is
  /// passed in non-null, decoded fields are written onto that same object and it is returned.
  /// Fields may arrive in any order and may repeat; for scalar fields the last occurrence wins.
  /// </summary>
  static network.ReadMail.Result Read(network.ReadMail.Result obj, ProtoBuf.ProtoReader reader) {
    int num;
    // ReadFieldHeader yields the next field number and returns 0 when the message or the enclosing
    // sub-item ends. The loop therefore stops at the limit set by a caller's StartSubItem, not
    // only at the end of the stream.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          // The instance is created lazily when the first field is seen, and NoteObject registers
          // it with the reader straight after construction. Every case repeats this guard because
          // any field number may be the first one read.
          if (null == obj) { obj = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            // status is a varint int32. A message with no field 1 leaves obj.status untouched, so
            // a merge never resets it to 0.
            obj.status = reader.ReadInt32();
          };
          break;
        }
        case 2: {
          if (null == obj) { obj = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var x = reader.ReadString();
            // The null check keeps a previously set message if ReadString yields null. An empty
            // string read from the wire still replaces the existing message.
            if (null != x) obj.message = x;
          };
          break;
        }
        case 3: {
          if (null == obj) { obj = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            // Field 3 is a length-delimited nested message. StartSubItem limits the reader to that
            // embedded length, so the recursive Read stops at the nested message's end. EndSubItem
            // must then be called with the same token before the next outer header is read.
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing the current obj.player rather than null lets a repeated field 3 merge into
            // the player decoded earlier instead of discarding it.
            var y = Read(obj.player, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // Assigning only a non-null result means a nested Read can never clear an existing
            // player.
            if (null != y) obj.player = y;
          };
          break;
        }
        default: {
          // Unknown field numbers are kept, not dropped. AppendExtensionData stores the raw field
          // on obj, and Write methods that end with ProtoWriter.AppendExtensionData emit it again.
          // For the same reason, a message holding only unknown fields still causes obj to be
          // created.
          if (null == obj) { obj = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    // A message with no fields before its boundary still produces a new, registered instance.
    // Because of this final guard, the method never returns null.
    if (null == obj) { obj = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Serializes a RecommendFriend. obj must be non-null, since GetType is called on it before
  /// anything else. Field 1 is written only for a non-empty name, so null and "" both produce no
  /// bytes for it.
  /// </summary>
  static void Write(network.RecommendFriend obj, ProtoBuf.ProtoWriter writer) {
    // Writing requires the runtime type to be exactly RecommendFriend, because this method emits
    // only RecommendFriend's own fields. A derived instance goes to ThrowUnexpectedSubtype.
    if (obj.GetType() != typeof(network.RecommendFriend)) ThrowUnexpectedSubtype(typeof(network.RecommendFriend), obj.GetType());
    {
      var x = obj.name;
      if ((null != x) && (x != "")) {
        // WireType.String is protobuf's length-delimited wire type. This file uses it both for
        // text and for nested messages. The header must be written before the payload.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    // Extension data captured by a Read's default case is appended after the known fields. Unknown
    // fields therefore survive a read-then-write round trip, though they move to the end of the
    // message.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Counterpart of the Write above. Field 1 fills name, and every other field number is kept as
  /// extension data. If a stream carries name twice, the last value wins.
  /// </summary>
  static network.RecommendFriend Read(network.RecommendFriend obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.RecommendFriend(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var x = reader.ReadString();
            if (null != x) obj.name = x;
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.RecommendFriend(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.RecommendFriend(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Both fields are omitted at their defaults (status 0, message null or ""). A Result with status
  /// 0 and no message therefore writes no bytes unless it carries extension data.
  /// </summary>
  static void Write(network.RecommendFriend.Result obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.RecommendFriend.Result)) ThrowUnexpectedSubtype(typeof(network.RecommendFriend.Result), obj.GetType());
    {
      var x = obj.status;
      if (x != 0) {
        // int32 is sent as a plain varint, not zigzag-encoded. A status of 5 takes one byte after
        // the header, while -1 is sign-extended to 64 bits and takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = obj.message;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Mirrors the Write above. The Write never emits status 0 or an empty message, so merging bytes
  /// produced from such an object leaves the target's existing values in place rather than
  /// resetting them.
  /// </summary>
  static network.RecommendFriend.Result Read(network.RecommendFriend.Result obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.RecommendFriend.Result(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.status = reader.ReadInt32();
          };
          break;
        }
        case 2: {
          if (null == obj) { obj = new network.RecommendFriend.Result(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var x = reader.ReadString();
            if (null != x) obj.message = x;
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.RecommendFriend.Result(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.RecommendFriend.Result(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Booleans are written only when true, and focusTab only when non-zero. false, 0, null and ""
  /// all end up as an absent field, so a reader cannot tell an explicit false from one that was
  /// never set.
  /// </summary>
  static void Write(network.RefreshBottomBar obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.RefreshBottomBar)) ThrowUnexpectedSubtype(typeof(network.RefreshBottomBar), obj.GetType());
    {
      var x = obj.showController;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    {
      var x = obj.showSelectPlayer;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    {
      var x = obj.selectPlayerTip;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    {
      var x = obj.focusTab;
      if (x != 0) {
        // For example, focusTab 3 encodes as 0x20 0x03: the header is (4 << 3) | 0 for field 4
        // with varint wire type, followed by the value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the four RefreshBottomBar fields by number. Because the Write above emits flags only
  /// when true, merging its output into an existing object can switch a flag on but never off.
  /// </summary>
  static network.RefreshBottomBar Read(network.RefreshBottomBar obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.showController = reader.ReadBoolean();
          };
          break;
        }
        case 2: {
          if (null == obj) { obj = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.showSelectPlayer = reader.ReadBoolean();
          };
          break;
        }
        case 3: {
          if (null == obj) { obj = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var x = reader.ReadString();
            if (null != x) obj.selectPlayerTip = x;
          };
          break;
        }
        case 4: {
          if (null == obj) { obj = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.focusTab = reader.ReadInt32();
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// playerID is a 64-bit varint, and 0 is treated as unset. An id of 0 is indistinguishable on the
  /// wire from a missing id.
  /// </summary>
  static void Write(network.RemoveFriend obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.RemoveFriend)) ThrowUnexpectedSubtype(typeof(network.RemoveFriend), obj.GetType());
    {
      var x = obj.playerID;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // For example, playerID 300 encodes as 0x08 0xAC 0x02. 0x08 is the header for field 1 with
        // varint type, followed by the low seven bits with the continuation bit set, then the
        // remaining bits.
        ProtoBuf.ProtoWriter.WriteInt64(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Only field 1 is known, read with ReadInt64 to match the Int64 varint the Write emits.
  /// Everything else goes to extension data.
  /// </summary>
  static network.RemoveFriend Read(network.RemoveFriend obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.RemoveFriend(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.playerID = reader.ReadInt64();
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.RemoveFriend(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.RemoveFriend(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Same wire layout as RecommendFriend.Result: status as varint field 1 and message as string
  /// field 2, each skipped at its default.
  /// </summary>
  static void Write(network.RemoveFriendResult obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.RemoveFriendResult)) ThrowUnexpectedSubtype(typeof(network.RemoveFriendResult), obj.GetType());
    {
      var x = obj.status;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = obj.message;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Mirrors the Write above. An absent field leaves the corresponding member of a passed-in obj
  /// unchanged.
  /// </summary>
  static network.RemoveFriendResult Read(network.RemoveFriendResult obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.RemoveFriendResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.status = reader.ReadInt32();
          };
          break;
        }
        case 2: {
          if (null == obj) { obj = new network.RemoveFriendResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var x = reader.ReadString();
            if (null != x) obj.message = x;
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.RemoveFriendResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.RemoveFriendResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Mixes wire types. show and unitID are varints, while progress and speed are Fixed32 floats
  /// that take exactly four bytes each when present.
  /// </summary>
  static void Write(network.RepairStateUpdated obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.RepairStateUpdated)) ThrowUnexpectedSubtype(typeof(network.RepairStateUpdated), obj.GetType());
    {
      var x = obj.show;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    {
      var x = obj.progress;
      // Comparing a float with 0 skips both 0.0 and -0.0, because they compare equal. NaN compares
      // unequal to 0, so NaN is written.
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        // For example, progress 0.5 encodes as header 0x15, which is (2 << 3) | 5 for Fixed32,
        // followed by the little-endian bytes 00 00 00 3F.
        ProtoBuf.ProtoWriter.WriteSingle(x, writer);
      }
    }
    {
      var x = obj.speed;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(x, writer);
      }
    }
    {
      var x = obj.unitID;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// ReadSingle consumes the four Fixed32 bytes. The case numbers must stay aligned with the
  /// Write's headers (1 show, 2 progress, 3 speed, 4 unitID), or values are decoded into the wrong
  /// members.
  /// </summary>
  static network.RepairStateUpdated Read(network.RepairStateUpdated obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.show = reader.ReadBoolean();
          };
          break;
        }
        case 2: {
          if (null == obj) { obj = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.progress = reader.ReadSingle();
          };
          break;
        }
        case 3: {
          if (null == obj) { obj = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.speed = reader.ReadSingle();
          };
          break;
        }
        case 4: {
          if (null == obj) { obj = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.unitID = reader.ReadInt64();
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Writes player as a length-delimited sub-message and skips it entirely when null. StartSubItem
  /// and EndSubItem bracket the nested body and must be paired with the same token.
  /// </summary>
  static void Write(network.RoomPlayerUpdated obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.RoomPlayerUpdated)) ThrowUnexpectedSubtype(typeof(network.RoomPlayerUpdated), obj.GetType());
    {
      var x = obj.player;
      if (null != x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var token = ProtoBuf.ProtoWriter.StartSubItem(x, writer);
        // Overload resolution picks the Write method for player's static type, which produces the
        // nested message body.
        Write(x, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads RoomPlayerUpdated. Its only known field is the nested player, which is merged into any
  /// player already present on obj.
  /// </summary>
  static network.RoomPlayerUpdated Read(network.RoomPlayerUpdated obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.RoomPlayerUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var y = Read(obj.player, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (null != y) obj.player = y;
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.RoomPlayerUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.RoomPlayerUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Same pattern as RoomPlayerUpdated, with room as the nested message in field 1. A null room
  /// writes nothing for that field.
  /// </summary>
  static void Write(network.RoomStateChanged obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.RoomStateChanged)) ThrowUnexpectedSubtype(typeof(network.RoomStateChanged), obj.GetType());
    {
      var x = obj.room;
      if (null != x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var token = ProtoBuf.ProtoWriter.StartSubItem(x, writer);
        Write(x, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes field 1 into obj.room through a bounded sub-item read. The existing room, if any, is
  /// passed in so repeated occurrences merge.
  /// </summary>
  static network.RoomStateChanged Read(network.RoomStateChanged obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.RoomStateChanged(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var y = Read(obj.room, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (null != y) obj.room = y;
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.RoomStateChanged(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.RoomStateChanged(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Wire layout matches RoomStateChanged: a single nested room in field 1, omitted when null.
  /// </summary>
  static void Write(network.RoomUpdated obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.RoomUpdated)) ThrowUnexpectedSubtype(typeof(network.RoomUpdated), obj.GetType());
    {
      var x = obj.room;
      if (null != x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var token = ProtoBuf.ProtoWriter.StartSubItem(x, writer);
        Write(x, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Same decoding as RoomStateChanged.Read. StartSubItem and EndSubItem must stay paired around
  /// the recursive Read.
  /// </summary>
  static network.RoomUpdated Read(network.RoomUpdated obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.RoomUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var y = Read(obj.room, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (null != y) obj.room = y;
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.RoomUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.RoomUpdated(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Writes up to ten fields numbered 1 to 10, each only when non-default. For example, a Say with
  /// only text set encodes just field 4 plus any extension data.
  /// </summary>
  static void Write(network.Say obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.Say)) ThrowUnexpectedSubtype(typeof(network.Say), obj.GetType());
    {
      var x = obj.type;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = obj.playerID;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // playerID and, below, unitID are Int64 varints. type, color, bubbleColor and
        // emoticonLoops are Int32 varints.
        ProtoBuf.ProtoWriter.WriteInt64(x, writer);
      }
    }
    {
      var x = obj.playerName;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    {
      var x = obj.text;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    {
      var x = obj.color;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = obj.bubbleColor;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = obj.unitID;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(x, writer);
      }
    }
    {
      var x = obj.emoticonLoops;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = obj.enableLongText;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        // For example, enableLongText true encodes as 0x48 0x01. 0x48 is (9 << 3) | 0.
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    {
      var x = obj.hideChatbox;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        // Field 10's header needs only one byte as well, 0x50, since field numbers up to 15 fit in
        // a single header byte.
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes Say fields 1 to 10 by number. Any other field number is preserved through the default
  /// case.
  /// </summary>
  static network.Say Read(network.Say obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.type = reader.ReadInt32();
          };
          break;
        }
        case 2: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.playerID = reader.ReadInt64();
          };
          break;
        }
        case 3: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var x = reader.ReadString();
            if (null != x) obj.playerName = x;
          };
          break;
        }
        case 4: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var x = reader.ReadString();
            if (null != x) obj.text = x;
          };
          break;
        }
        case 5: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.color = reader.ReadInt32();
          };
          break;
        }
        case 6: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.bubbleColor = reader.ReadInt32();
          };
          break;
        }
        case 7: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.unitID = reader.ReadInt64();
          };
          break;
        }
        case 8: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.emoticonLoops = reader.ReadInt32();
          };
          break;
        }
        case 9: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.enableLongText = reader.ReadBoolean();
          };
          break;
        }
        case 10: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            obj.hideChatbox = reader.ReadBoolean();
          };
          break;
        }
        // Any field number outside 1 to 10 is stored as extension data, so it is re-emitted by the
        // Write above.
        default: {
          if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.Say(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// keyword is written only when non-empty. An empty search keyword and an absent one therefore
  /// produce identical bytes.
  /// </summary>
  static void Write(network.SearchPlayer obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(network.SearchPlayer)) ThrowUnexpectedSubtype(typeof(network.SearchPlayer), obj.GetType());
    {
      var x = obj.keyword;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads field 1 into keyword. If keyword appears more than once, the last occurrence wins.
  /// </summary>
  static network.SearchPlayer Read(network.SearchPlayer obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == obj) { obj = new network.SearchPlayer(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          {
            var x = reader.ReadString();
            if (null != x) obj.keyword = x;
          };
          break;
        }
        default: {
          if (null == obj) { obj = new network.SearchPlayer(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (null == obj) { obj = new network.SearchPlayer(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
}
