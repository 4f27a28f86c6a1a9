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
  List<network.TRoomStub> __pbn__subItem = __pb__obj.rooms;
  if (__pbn__subItem == null) { __pbn__subItem = new List<network.TRoomStub>(); }
  int tmpfield = source.FieldNumber; do { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); __pbn__subItem.Add(Read((network.TRoomStub)null, source)); ProtoReader.EndSubItem(token, source); } while (source.TryReadFieldHeader(tmpfield));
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
  List<network.TEdge> __pbn__subItem = __pb__obj.edges;
  if (__pbn__subItem == null) { __pbn__subItem = new List<network.TEdge>(); }
  int tmpfield = source.FieldNumber; do { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); __pbn__subItem.Add(Read((network.TEdge)null, source)); ProtoReader.EndSubItem(token, source); } while (source.TryReadFieldHeader(tmpfield));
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
  long __pb__val = __pb__obj.playerID;
  if(__pb__val != 0L) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt64(__pb__val, dest);
 
  } // default
 }
 {
  int __pb__val = __pb__obj.mode;
  if(__pb__val != 0) {
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  ProtoWriter.WriteInt32(__pb__val, dest);
 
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
  int __pb__val = __pb__obj.status;
  if(__pb__val != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(__pb__val, dest);
 
  } // default
 }
 {
  string __pb__val = __pb__obj.message;
  if((object)__pb__val != (object)null && (__pb__val.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(__pb__val, dest);
 
  } // default
 }
 {
  network.TPlayer __pb__val = __pb__obj.player;
  if((object)__pb__val != (object)null) {
  ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
  SubItemToken token = ProtoWriter.StartSubItem(__pb__val, dest); Write(__pb__val, dest); ProtoWriter.EndSubItem(token, dest);
 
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
  network.TPlayer __pbn__subItem = __pb__obj.player;
  global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); network.TPlayer __pbn__tmp = Read(__pbn__subItem, source); ProtoReader.EndSubItem(token, source);
  if((object)__pbn__tmp != null) __pb__obj.player = __pbn__tmp;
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
  int __pb__val = __pb__obj.status;
  if(__pb__val != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(__pb__val, dest);
 
  } // default
 }
 {
  string __pb__val = __pb__obj.message;
  if((object)__pb__val != (object)null && (__pb__val.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(__pb__val, dest);
 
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
  List<network.TItem> __pbn__list = __pb__obj.items;
  if(__pbn__list != null) {
  List<network.TItem>.Enumerator iter = __pbn__list.GetEnumerator();
  while(iter.MoveNext()) { 
  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
  network.TItem __pb__val = iter.Current;
  SubItemToken token = ProtoWriter.StartSubItem(__pb__val, dest); Write(__pb__val, dest); ProtoWriter.EndSubItem(token, dest);
 
  }
  } // default
 }
 {
  List<int> __pbn__list = __pb__obj.itemDays;
  if(__pbn__list != null) {
  List<int>.Enumerator iter = __pbn__list.GetEnumerator();
  while(iter.MoveNext()) { 
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  int __pb__val = iter.Current;
  ProtoWriter.WriteInt32(__pb__val, dest);
 
  }
  } // default
 }
 {
  long __pb__val = __pb__obj.continuousItemID;
  if(__pb__val != 0L) {
  ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
  ProtoWriter.WriteInt64(__pb__val, dest);
 
  } // default
 }
 {
  List<int> __pbn__list = __pb__obj.itemLife;
  if(__pbn__list != null) {
  List<int>.Enumerator iter = __pbn__list.GetEnumerator();
  while(iter.MoveNext()) { 
  ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
  int __pb__val = iter.Current;
  ProtoWriter.WriteInt32(__pb__val, dest);
 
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
  List<network.TItem> __pbn__subItem = __pb__obj.items;
  if (__pbn__subItem == null) { __pbn__subItem = new List<network.TItem>(); }
  int tmpfield = source.FieldNumber; do { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); __pbn__subItem.Add(Read((network.TItem)null, source)); ProtoReader.EndSubItem(token, source); } while (source.TryReadFieldHeader(tmpfield));
 }
    break;
   }
    case 2: {
  if (__pb__obj == null) { __pb__obj = new network.GotGachaItems(); ProtoReader.NoteObject(__pb__obj, source); }
 {
  List<int> __pbn__subItem = __pb__obj.itemDays;
  if (__pbn__subItem == null) { __pbn__subItem = new List<int>(); }
  if(source.WireType != WireType.String) { int tmpfield = source.FieldNumber; do { __pbn__subItem.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmpfield)); }
  else { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);  while(ProtoReader.HasSubValue(WireType.Variant, source)) __pbn__subItem.Add(source.ReadInt32()); ProtoReader.EndSubItem(token, source); }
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
  List<int> __pbn__subItem = __pb__obj.itemLife;
  if (__pbn__subItem == null) { __pbn__subItem = new List<int>(); }
  if(source.WireType != WireType.String) { int tmpfield = source.FieldNumber; do { __pbn__subItem.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmpfield)); }
  else { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);  while(ProtoReader.HasSubValue(WireType.Variant, source)) __pbn__subItem.Add(source.ReadInt32()); ProtoReader.EndSubItem(token, source); }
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
  string __pb__val = __pb__obj.text;
  if((object)__pb__val != (object)null && (__pb__val.Length != 0)) {
  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
  ProtoWriter.WriteString(__pb__val, dest);
 
  } // default
 }
 {
  uint __pb__val = __pb__obj.color;
  if(__pb__val != 0u) {
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  ProtoWriter.WriteUInt32(__pb__val, dest);
 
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
  string __pb__val = __pb__obj.name;
  if((object)__pb__val != (object)null && (__pb__val.Length != 0)) {
  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
  ProtoWriter.WriteString(__pb__val, dest);
 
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
  int __pb__val = __pb__obj.status;
  if(__pb__val != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(__pb__val, dest);
 
  } // default
 }
 {
  string __pb__val = __pb__obj.message;
  if((object)__pb__val != (object)null && (__pb__val.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(__pb__val, dest);
 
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
  long __pb__val = __pb__obj.playerID;
  if(__pb__val != 0L) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt64(__pb__val, dest);
 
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
  int __pb__val = __pb__obj.status;
  if(__pb__val != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(__pb__val, dest);
 
  } // default
 }
 {
  string __pb__val = __pb__obj.message;
  if((object)__pb__val != (object)null && (__pb__val.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(__pb__val, dest);
 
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
  long __pb__val = __pb__obj.chatID;
  if(__pb__val != 0L) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt64(__pb__val, dest);
 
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
  int __pb__val = __pb__obj.status;
  if(__pb__val != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(__pb__val, dest);
 
  } // default
 }
 {
  string __pb__val = __pb__obj.message;
  if((object)__pb__val != (object)null && (__pb__val.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(__pb__val, dest);
 
  } // default
 }
 {
  network.TChat __pb__val = __pb__obj.chat;
  if((object)__pb__val != (object)null) {
  ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
  SubItemToken token = ProtoWriter.StartSubItem(__pb__val, dest); Write(__pb__val, dest); ProtoWriter.EndSubItem(token, dest);
 
  } // default
 }
 {
  bool __pb__val = __pb__obj.liked;
  if(__pb__val != false) {
  ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
  ProtoWriter.WriteBoolean(__pb__val, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(__pb__obj, dest);
 }
}
