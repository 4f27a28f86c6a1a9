public sealed partial class NetworkSerializer : ProtoBuf.Meta.TypeModel {
  static network.ReadMail.Result Read(network.ReadMail.Result ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.status = reader.ReadInt32();
          };
          break;
        }
        case 2: {
          if (null == ____) { var d = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = reader.ReadString();
            if (null != x) v.message = x;
          };
          break;
        }
        case 3: {
          if (null == ____) { var d = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = ____.player;
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var y = Read(x, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (null != y) v.player = y;
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.ReadMail.Result(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.RecommendFriend ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.RecommendFriend)) ThrowUnexpectedSubtype(typeof(network.RecommendFriend), ____.GetType());
    {
      var x = ____.name;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.RecommendFriend Read(network.RecommendFriend ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.RecommendFriend(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = reader.ReadString();
            if (null != x) v.name = x;
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.RecommendFriend(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.RecommendFriend(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.RecommendFriend.Result ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.RecommendFriend.Result)) ThrowUnexpectedSubtype(typeof(network.RecommendFriend.Result), ____.GetType());
    {
      var x = ____.status;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = ____.message;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.RecommendFriend.Result Read(network.RecommendFriend.Result ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.RecommendFriend.Result(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.status = reader.ReadInt32();
          };
          break;
        }
        case 2: {
          if (null == ____) { var d = new network.RecommendFriend.Result(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = reader.ReadString();
            if (null != x) v.message = x;
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.RecommendFriend.Result(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.RecommendFriend.Result(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.RefreshBottomBar ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.RefreshBottomBar)) ThrowUnexpectedSubtype(typeof(network.RefreshBottomBar), ____.GetType());
    {
      var x = ____.showController;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    {
      var x = ____.showSelectPlayer;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    {
      var x = ____.selectPlayerTip;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    {
      var x = ____.focusTab;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.RefreshBottomBar Read(network.RefreshBottomBar ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.showController = reader.ReadBoolean();
          };
          break;
        }
        case 2: {
          if (null == ____) { var d = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.showSelectPlayer = reader.ReadBoolean();
          };
          break;
        }
        case 3: {
          if (null == ____) { var d = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = reader.ReadString();
            if (null != x) v.selectPlayerTip = x;
          };
          break;
        }
        case 4: {
          if (null == ____) { var d = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.focusTab = reader.ReadInt32();
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.RefreshBottomBar(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.RemoveFriend ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.RemoveFriend)) ThrowUnexpectedSubtype(typeof(network.RemoveFriend), ____.GetType());
    {
      var x = ____.playerID;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.RemoveFriend Read(network.RemoveFriend ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.RemoveFriend(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.playerID = reader.ReadInt64();
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.RemoveFriend(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.RemoveFriend(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.RemoveFriendResult ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.RemoveFriendResult)) ThrowUnexpectedSubtype(typeof(network.RemoveFriendResult), ____.GetType());
    {
      var x = ____.status;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = ____.message;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.RemoveFriendResult Read(network.RemoveFriendResult ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.RemoveFriendResult(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.status = reader.ReadInt32();
          };
          break;
        }
        case 2: {
          if (null == ____) { var d = new network.RemoveFriendResult(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = reader.ReadString();
            if (null != x) v.message = x;
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.RemoveFriendResult(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.RemoveFriendResult(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.RepairStateUpdated ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.RepairStateUpdated)) ThrowUnexpectedSubtype(typeof(network.RepairStateUpdated), ____.GetType());
    {
      var x = ____.show;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    {
      var x = ____.progress;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(x, writer);
      }
    }
    {
      var x = ____.speed;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(x, writer);
      }
    }
    {
      var x = ____.unitID;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.RepairStateUpdated Read(network.RepairStateUpdated ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.show = reader.ReadBoolean();
          };
          break;
        }
        case 2: {
          if (null == ____) { var d = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.progress = reader.ReadSingle();
          };
          break;
        }
        case 3: {
          if (null == ____) { var d = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.speed = reader.ReadSingle();
          };
          break;
        }
        case 4: {
          if (null == ____) { var d = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.unitID = reader.ReadInt64();
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.RepairStateUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.RoomPlayerUpdated ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.RoomPlayerUpdated)) ThrowUnexpectedSubtype(typeof(network.RoomPlayerUpdated), ____.GetType());
    {
      var x = ____.player;
      if (null != x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var token = ProtoBuf.ProtoWriter.StartSubItem(x, writer);
        Write(x, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.RoomPlayerUpdated Read(network.RoomPlayerUpdated ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.RoomPlayerUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = ____.player;
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var y = Read(x, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (null != y) v.player = y;
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.RoomPlayerUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.RoomPlayerUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.RoomStateChanged ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.RoomStateChanged)) ThrowUnexpectedSubtype(typeof(network.RoomStateChanged), ____.GetType());
    {
      var x = ____.room;
      if (null != x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var token = ProtoBuf.ProtoWriter.StartSubItem(x, writer);
        Write(x, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.RoomStateChanged Read(network.RoomStateChanged ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.RoomStateChanged(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = ____.room;
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var y = Read(x, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (null != y) v.room = y;
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.RoomStateChanged(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.RoomStateChanged(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.RoomUpdated ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.RoomUpdated)) ThrowUnexpectedSubtype(typeof(network.RoomUpdated), ____.GetType());
    {
      var x = ____.room;
      if (null != x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var token = ProtoBuf.ProtoWriter.StartSubItem(x, writer);
        Write(x, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.RoomUpdated Read(network.RoomUpdated ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.RoomUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = ____.room;
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var y = Read(x, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (null != y) v.room = y;
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.RoomUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.RoomUpdated(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.Say ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.Say)) ThrowUnexpectedSubtype(typeof(network.Say), ____.GetType());
    {
      var x = ____.type;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = ____.playerID;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(x, writer);
      }
    }
    {
      var x = ____.playerName;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    {
      var x = ____.text;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    {
      var x = ____.color;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = ____.bubbleColor;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = ____.unitID;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(x, writer);
      }
    }
    {
      var x = ____.emoticonLoops;
      if (x != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      }
    }
    {
      var x = ____.enableLongText;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    {
      var x = ____.hideChatbox;
      if (x) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.Say Read(network.Say ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.type = reader.ReadInt32();
          };
          break;
        }
        case 2: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.playerID = reader.ReadInt64();
          };
          break;
        }
        case 3: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = reader.ReadString();
            if (null != x) v.playerName = x;
          };
          break;
        }
        case 4: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = reader.ReadString();
            if (null != x) v.text = x;
          };
          break;
        }
        case 5: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.color = reader.ReadInt32();
          };
          break;
        }
        case 6: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.bubbleColor = reader.ReadInt32();
          };
          break;
        }
        case 7: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.unitID = reader.ReadInt64();
          };
          break;
        }
        case 8: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.emoticonLoops = reader.ReadInt32();
          };
          break;
        }
        case 9: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.enableLongText = reader.ReadBoolean();
          };
          break;
        }
        case 10: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          {
            ____.hideChatbox = reader.ReadBoolean();
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.Say(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
  static void Write(network.SearchPlayer ____, ProtoBuf.ProtoWriter writer) {
    if (____.GetType() != typeof(network.SearchPlayer)) ThrowUnexpectedSubtype(typeof(network.SearchPlayer), ____.GetType());
    {
      var x = ____.keyword;
      if ((null != x) && (x != "")) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(x, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(____, writer);
  }
  static network.SearchPlayer Read(network.SearchPlayer ____, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (null == ____) { var d = new network.SearchPlayer(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          var v = ____;
          {
            var x = reader.ReadString();
            if (null != x) v.keyword = x;
          };
          break;
        }
        default: {
          if (null == ____) { var d = new network.SearchPlayer(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
          reader.AppendExtensionData(____);
          break;
        }
      }
    }
    if (null == ____) { var d = new network.SearchPlayer(); ProtoBuf.ProtoReader.NoteObject(d, reader); ____ = d; }
    return ____;
  }
}
