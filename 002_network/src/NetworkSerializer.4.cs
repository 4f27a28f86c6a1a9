using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using global::network;
public sealed partial class NetworkSerializer : TypeModel {
 private static network.GetRoomsResult Read(network.GetRoomsResult __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.GetRoomsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (__pb__obj == null) { __pb__obj = new network.GetRoomsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.message = source.ReadString();
    break;
   }
    case 3: {
  if (__pb__obj == null) { __pb__obj = new network.GetRoomsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 {
  List<network.TRoomStub> list = __pb__obj.rooms;
  if (list == null) { list = new List<network.TRoomStub>(); }
  int tmpfield = source.FieldNumber; do { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); list.Add(Read((network.TRoomStub)null, source)); ProtoReader.EndSubItem(token, source); } while (source.TryReadFieldHeader(tmpfield));
 }
    break;
   }
    case 4: {
  if (__pb__obj == null) { __pb__obj = new network.GetRoomsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.playerCount = source.ReadInt32();
    break;
   }
    case 5: {
  if (__pb__obj == null) { __pb__obj = new network.GetRoomsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 {
  List<network.TEdge> list = __pb__obj.edges;
  if (list == null) { list = new List<network.TEdge>(); }
  int tmpfield = source.FieldNumber; do { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); list.Add(Read((network.TEdge)null, source)); ProtoReader.EndSubItem(token, source); } while (source.TryReadFieldHeader(tmpfield));
 }
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.GetRoomsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.GetRoomsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.GetStats __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.GetStats)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GetStats), __pb__obj.GetType());
 {
  long value = __pb__obj.playerID;
  if(value != 0L) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt64(value, dest);
 
  } // default
 }
 {
  int value = __pb__obj.mode;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.GetStats Read(network.GetStats __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.GetStats(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.playerID = source.ReadInt64();
    break;
   }
    case 2: {
  if (__pb__obj == null) { __pb__obj = new network.GetStats(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.mode = source.ReadInt32();
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.GetStats(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.GetStats(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.GetStatsResult __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.GetStatsResult)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GetStatsResult), __pb__obj.GetType());
 {
  int value = __pb__obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = __pb__obj.message;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 {
  network.TPlayer value = __pb__obj.player;
  if(value != null) {
  ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
  SubItemToken token = ProtoWriter.StartSubItem(value, dest); Write(value, dest); ProtoWriter.EndSubItem(token, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.GetStatsResult Read(network.GetStatsResult __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.GetStatsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (__pb__obj == null) { __pb__obj = new network.GetStatsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.message = source.ReadString();
    break;
   }
    case 3: {
  if (__pb__obj == null) { __pb__obj = new network.GetStatsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 {
  global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); network.TPlayer player = Read(__pb__obj.player, source); ProtoReader.EndSubItem(token, source);
  if(player != null) __pb__obj.player = player;
 }
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.GetStatsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.GetStatsResult(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.GiveClan __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.GiveClan)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GiveClan), __pb__obj.GetType());
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.GiveClan Read(network.GiveClan __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    default: {
  if (__pb__obj == null) { __pb__obj = new network.GiveClan(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.GiveClan(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.GiveClan.Result __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.GiveClan.Result)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GiveClan.Result), __pb__obj.GetType());
 {
  int value = __pb__obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = __pb__obj.message;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.GiveClan.Result Read(network.GiveClan.Result __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.GiveClan.Result(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (__pb__obj == null) { __pb__obj = new network.GiveClan.Result(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.message = source.ReadString();
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.GiveClan.Result(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.GiveClan.Result(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.GotGachaItems __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.GotGachaItems)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GotGachaItems), __pb__obj.GetType());
 {
  List<network.TItem> list = __pb__obj.items;
  if(list != null) {
  List<network.TItem>.Enumerator iter = list.GetEnumerator();
  while(iter.MoveNext()) { 
  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
  network.TItem value = iter.Current;
  SubItemToken token = ProtoWriter.StartSubItem(value, dest); Write(value, dest); ProtoWriter.EndSubItem(token, dest);
 
  }
  } // default
 }
 {
  List<int> list = __pb__obj.itemDays;
  if(list != null) {
  List<int>.Enumerator iter = list.GetEnumerator();
  while(iter.MoveNext()) { 
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  ProtoWriter.WriteInt32(iter.Current, dest);
 
  }
  } // default
 }
 {
  long value = __pb__obj.continuousItemID;
  if(value != 0L) {
  ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
  ProtoWriter.WriteInt64(value, dest);
 
  } // default
 }
 {
  List<int> list = __pb__obj.itemLife;
  if(list != null) {
  List<int>.Enumerator iter = list.GetEnumerator();
  while(iter.MoveNext()) { 
  ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
  ProtoWriter.WriteInt32(iter.Current, dest);
 
  }
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.GotGachaItems Read(network.GotGachaItems __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.GotGachaItems(); ProtoReader.NoteObject(__pb__obj, source); }
 {
  List<network.TItem> list = __pb__obj.items;
  if (list == null) { list = new List<network.TItem>(); }
  int tmpfield = source.FieldNumber; do { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); list.Add(Read((network.TItem)null, source)); ProtoReader.EndSubItem(token, source); } while (source.TryReadFieldHeader(tmpfield));
 }
    break;
   }
    case 2: {
  if (__pb__obj == null) { __pb__obj = new network.GotGachaItems(); ProtoReader.NoteObject(__pb__obj, source); }
 {
  List<int> list = __pb__obj.itemDays;
  if (list == null) { list = new List<int>(); }
  if(source.WireType != WireType.String) { int tmpfield = source.FieldNumber; do { list.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmpfield)); }
  else { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);  while(ProtoReader.HasSubValue(WireType.Variant, source)) list.Add(source.ReadInt32()); ProtoReader.EndSubItem(token, source); }
 }
    break;
   }
    case 3: {
  if (__pb__obj == null) { __pb__obj = new network.GotGachaItems(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.continuousItemID = source.ReadInt64();
    break;
   }
    case 4: {
  if (__pb__obj == null) { __pb__obj = new network.GotGachaItems(); ProtoReader.NoteObject(__pb__obj, source); }
 {
  List<int> list = __pb__obj.itemLife;
  if (list == null) { list = new List<int>(); }
  if(source.WireType != WireType.String) { int tmpfield = source.FieldNumber; do { list.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmpfield)); }
  else { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);  while(ProtoReader.HasSubValue(WireType.Variant, source)) list.Add(source.ReadInt32()); ProtoReader.EndSubItem(token, source); }
 }
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.GotGachaItems(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.GotGachaItems(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.GotMegaphone __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.GotMegaphone)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GotMegaphone), __pb__obj.GetType());
 {
  string value = __pb__obj.text;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 {
  uint value = __pb__obj.color;
  if(value != 0u) {
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  ProtoWriter.WriteUInt32(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.GotMegaphone Read(network.GotMegaphone __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.GotMegaphone(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.text = source.ReadString();
    break;
   }
    case 2: {
  if (__pb__obj == null) { __pb__obj = new network.GotMegaphone(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.color = source.ReadUInt32();
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.GotMegaphone(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.GotMegaphone(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.InviteClan __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.InviteClan)) TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteClan), __pb__obj.GetType());
 {
  string value = __pb__obj.name;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.InviteClan Read(network.InviteClan __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.InviteClan(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.name = source.ReadString();
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.InviteClan(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.InviteClan(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.InviteClanResult __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.InviteClanResult)) TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteClanResult), __pb__obj.GetType());
 {
  int value = __pb__obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = __pb__obj.message;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.InviteClanResult Read(network.InviteClanResult __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.InviteClanResult(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (__pb__obj == null) { __pb__obj = new network.InviteClanResult(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.message = source.ReadString();
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.InviteClanResult(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.InviteClanResult(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.InviteFriend __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.InviteFriend)) TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteFriend), __pb__obj.GetType());
 {
  long value = __pb__obj.playerID;
  if(value != 0L) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt64(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.InviteFriend Read(network.InviteFriend __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.InviteFriend(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.playerID = source.ReadInt64();
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.InviteFriend(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.InviteFriend(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.InviteFriendResult __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.InviteFriendResult)) TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteFriendResult), __pb__obj.GetType());
 {
  int value = __pb__obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = __pb__obj.message;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.InviteFriendResult Read(network.InviteFriendResult __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.InviteFriendResult(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (__pb__obj == null) { __pb__obj = new network.InviteFriendResult(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.message = source.ReadString();
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.InviteFriendResult(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.InviteFriendResult(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.JoinChat __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.JoinChat)) TypeModel.ThrowUnexpectedSubtype(typeof(network.JoinChat), __pb__obj.GetType());
 {
  long value = __pb__obj.chatID;
  if(value != 0L) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt64(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
 private static network.JoinChat Read(network.JoinChat __pb__obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (__pb__obj == null) { __pb__obj = new network.JoinChat(); ProtoReader.NoteObject(__pb__obj, source); }
 __pb__obj.chatID = source.ReadInt64();
    break;
   }
    default: {
  if (__pb__obj == null) { __pb__obj = new network.JoinChat(); ProtoReader.NoteObject(__pb__obj, source); }
 source.AppendExtensionData(__pb__obj);
    break;
   }
  }
 }
 if (__pb__obj == null) { __pb__obj = new network.JoinChat(); ProtoReader.NoteObject(__pb__obj, source); }
 return __pb__obj;
 }
 private static void Write(network.JoinChat.Result __pb__obj, ProtoWriter dest) {
  if(__pb__obj.GetType() != typeof(network.JoinChat.Result)) TypeModel.ThrowUnexpectedSubtype(typeof(network.JoinChat.Result), __pb__obj.GetType());
 {
  int value = __pb__obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = __pb__obj.message;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 {
  network.TChat value = __pb__obj.chat;
  if(value != null) {
  ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
  SubItemToken token = ProtoWriter.StartSubItem(value, dest); Write(value, dest); ProtoWriter.EndSubItem(token, dest);
 
  } // default
 }
 {
  bool value = __pb__obj.liked;
  if(value != false) {
  ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
  ProtoWriter.WriteBoolean(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
}
