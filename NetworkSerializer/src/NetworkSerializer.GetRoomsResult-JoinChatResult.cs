/*
 * Converts a set of network message types to and from the protobuf wire format. Each Read overload
 * loops over field headers and switches on the field number. It creates the target object only
 * when it needs one and registers it with the reader through NoteObject. It passes unknown fields
 * to the object's extension data. Each Write overload first rejects subclasses, then writes each
 * field that is not at its default value as a header plus value, wraps nested messages in
 * StartSubItem/EndSubItem, and finally re-emits any stored extension data. Nested types are
 * handled by calling the matching Read or Write overload for that type, so the overloads recurse
 * through the message graph.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using global::network;
public sealed partial class NetworkSerializer : TypeModel {
 /// <summary>
 /// Merges fields into obj when a caller passes one, otherwise builds a new GetRoomsResult; the
 /// loop stops when ReadFieldHeader returns 0, which marks the end of the stream or of the
 /// enclosing sub-item.
 /// </summary>
 private static network.GetRoomsResult Read(network.GetRoomsResult obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  // The null check repeats in every case because any field can arrive first; whichever one does
  // creates the instance, and NoteObject records it with the reader before any of its fields are
  // filled in.
  if (obj == null) { obj = new network.GetRoomsResult(); ProtoReader.NoteObject(obj, source); }
 obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (obj == null) { obj = new network.GetRoomsResult(); ProtoReader.NoteObject(obj, source); }
 obj.message = source.ReadString();
    break;
   }
    case 3: {
  if (obj == null) { obj = new network.GetRoomsResult(); ProtoReader.NoteObject(obj, source); }
 {
  List<network.TRoomStub> list = obj.rooms;
  if (list == null) { list = new List<network.TRoomStub>(); }
  // The header of the first element is already consumed, so the do-while always reads at least one
  // room; TryReadFieldHeader then consumes the next header only if it carries the same field
  // number. For example, three field-3 entries followed by field 4 give three Read calls here, and
  // the field-4 header is left for the outer loop. Each element starts from null, so every entry
  // becomes a fresh TRoomStub.
  int tmpfield = source.FieldNumber; do { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); list.Add(Read((network.TRoomStub)null, source)); ProtoReader.EndSubItem(token, source); } while (source.TryReadFieldHeader(tmpfield));
 }
    break;
   }
    case 4: {
  if (obj == null) { obj = new network.GetRoomsResult(); ProtoReader.NoteObject(obj, source); }
 obj.playerCount = source.ReadInt32();
    break;
   }
    case 5: {
  if (obj == null) { obj = new network.GetRoomsResult(); ProtoReader.NoteObject(obj, source); }
 {
  List<network.TEdge> list = obj.edges;
  if (list == null) { list = new List<network.TEdge>(); }
  // Uses the same run-gathering pattern as rooms: consecutive field-5 entries are read in one
  // pass, one new TEdge per length-delimited entry.
  int tmpfield = source.FieldNumber; do { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); list.Add(Read((network.TEdge)null, source)); ProtoReader.EndSubItem(token, source); } while (source.TryReadFieldHeader(tmpfield));
 }
    break;
   }
    default: {
  if (obj == null) { obj = new network.GetRoomsResult(); ProtoReader.NoteObject(obj, source); }
 // Unrecognised field numbers are kept on the object rather than dropped, so a later Write can
 // emit them again through AppendExtensionData.
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 // A message with no fields at all, such as an empty sub-item, still yields a new instance, so
 // callers never receive null from this method.
 if (obj == null) { obj = new network.GetRoomsResult(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 private static void Write(network.GetStats obj, ProtoWriter dest) {
  // The exact-type check throws for any subclass of GetStats, because only the declared fields
  // below would be written and a subclass's extra data would be lost silently.
  if(obj.GetType() != typeof(network.GetStats)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GetStats), obj.GetType());
 {
  long value = obj.playerID;
  // A zero playerID is not written. When reading into a new object, the missing field leaves the
  // value at its default, so the round trip still holds. When merging into an existing object,
  // that object's old value is kept instead.
  if(value != 0L) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt64(value, dest);
 
  } // default
 }
 {
  int value = obj.mode;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 // Extension data goes after the known fields, so fields that Read could not recognise are passed
 // through unchanged.
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// Mirrors the Write above: field 1 is read as Int64 into playerID and field 2 as Int32 into mode;
 /// any other field number becomes extension data.
 /// </summary>
 private static network.GetStats Read(network.GetStats obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.GetStats(); ProtoReader.NoteObject(obj, source); }
 obj.playerID = source.ReadInt64();
    break;
   }
    case 2: {
  if (obj == null) { obj = new network.GetStats(); ProtoReader.NoteObject(obj, source); }
 obj.mode = source.ReadInt32();
    break;
   }
    default: {
  if (obj == null) { obj = new network.GetStats(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.GetStats(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// Writes status, message and a nested player, in that order, skipping each one that holds its
 /// default value.
 /// </summary>
 private static void Write(network.GetStatsResult obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.GetStatsResult)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GetStatsResult), obj.GetType());
 {
  int value = obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = obj.message;
  // Null and empty strings are both omitted, so a reader cannot tell the two apart.
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 {
  network.TPlayer value = obj.player;
  if(value != null) {
  ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
  // The nested player is written as a length-delimited field. StartSubItem opens the block, the
  // TPlayer overload of Write fills it, and EndSubItem closes it with its final length.
  SubItemToken token = ProtoWriter.StartSubItem(value, dest); Write(value, dest); ProtoWriter.EndSubItem(token, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 private static network.GetStatsResult Read(network.GetStatsResult obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.GetStatsResult(); ProtoReader.NoteObject(obj, source); }
 obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (obj == null) { obj = new network.GetStatsResult(); ProtoReader.NoteObject(obj, source); }
 obj.message = source.ReadString();
    break;
   }
    case 3: {
  if (obj == null) { obj = new network.GetStatsResult(); ProtoReader.NoteObject(obj, source); }
 {
  // Passes the current obj.player so that its fields are merged into any player already present.
  // If field 3 appears twice, the second occurrence updates the first one instead of replacing it.
  global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); network.TPlayer player = Read(obj.player, source); ProtoReader.EndSubItem(token, source);
  // The result is assigned only when it is non-null, so an existing player reference is never
  // cleared by this step.
  if(player != null) obj.player = player;
 }
    break;
   }
    default: {
  if (obj == null) { obj = new network.GetStatsResult(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.GetStatsResult(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// GiveClan declares no fields, so only extension data is written; its Read stores every incoming
 /// field as extension data.
 /// </summary>
 private static void Write(network.GiveClan obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.GiveClan)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GiveClan), obj.GetType());
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 private static network.GiveClan Read(network.GiveClan obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    default: {
  if (obj == null) { obj = new network.GiveClan(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.GiveClan(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// Writes the status and message pair; a zero status and a null or empty message produce no bytes.
 /// </summary>
 private static void Write(network.GiveClan.Result obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.GiveClan.Result)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GiveClan.Result), obj.GetType());
 {
  int value = obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = obj.message;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 private static network.GiveClan.Result Read(network.GiveClan.Result obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.GiveClan.Result(); ProtoReader.NoteObject(obj, source); }
 obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (obj == null) { obj = new network.GiveClan.Result(); ProtoReader.NoteObject(obj, source); }
 obj.message = source.ReadString();
    break;
   }
    default: {
  if (obj == null) { obj = new network.GiveClan.Result(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.GiveClan.Result(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// Writes three repeated fields and one scalar. Every list element gets its own header (unpacked
 /// encoding), and elements are not filtered for defaults. For example, itemDays [3, 0, 7] produces
 /// three field-2 entries, including the zero. The lengths of items, itemDays and itemLife are not
 /// checked against one another.
 /// </summary>
 private static void Write(network.GotGachaItems obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.GotGachaItems)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GotGachaItems), obj.GetType());
 {
  List<network.TItem> list = obj.items;
  if(list != null) {
  List<network.TItem>.Enumerator iter = list.GetEnumerator();
  while(iter.MoveNext()) { 
  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
  network.TItem value = iter.Current;
  // Each TItem becomes its own length-delimited field-1 entry; the TItem overload of Write
  // produces its contents.
  SubItemToken token = ProtoWriter.StartSubItem(value, dest); Write(value, dest); ProtoWriter.EndSubItem(token, dest);
 
  }
  } // default
 }
 {
  List<int> list = obj.itemDays;
  if(list != null) {
  List<int>.Enumerator iter = list.GetEnumerator();
  while(iter.MoveNext()) { 
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  ProtoWriter.WriteInt32(iter.Current, dest);
 
  }
  } // default
 }
 {
  // Unlike the list elements, the single continuousItemID is omitted when it is 0.
  long value = obj.continuousItemID;
  if(value != 0L) {
  ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
  ProtoWriter.WriteInt64(value, dest);
 
  } // default
 }
 {
  List<int> list = obj.itemLife;
  if(list != null) {
  List<int>.Enumerator iter = list.GetEnumerator();
  while(iter.MoveNext()) { 
  ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
  ProtoWriter.WriteInt32(iter.Current, dest);
 
  }
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 private static network.GotGachaItems Read(network.GotGachaItems obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.GotGachaItems(); ProtoReader.NoteObject(obj, source); }
 {
  List<network.TItem> list = obj.items;
  if (list == null) { list = new List<network.TItem>(); }
  // Collects consecutive field-1 entries into TItem objects, using the same
  // first-header-already-read pattern as the room list.
  int tmpfield = source.FieldNumber; do { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); list.Add(Read((network.TItem)null, source)); ProtoReader.EndSubItem(token, source); } while (source.TryReadFieldHeader(tmpfield));
 }
    break;
   }
    case 2: {
  if (obj == null) { obj = new network.GotGachaItems(); ProtoReader.NoteObject(obj, source); }
 {
  List<int> list = obj.itemDays;
  if (list == null) { list = new List<int>(); }
  // Accepts both encodings of a repeated int. A Variant wire type means one value per header,
  // gathered while the field number repeats. A String wire type means a packed block, read value
  // by value until HasSubValue reports the block is used up. For example, a packed block holding
  // 3, 0 and 7 adds those three values in order.
  if(source.WireType != WireType.String) { int tmpfield = source.FieldNumber; do { list.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmpfield)); }
  else { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);  while(ProtoReader.HasSubValue(WireType.Variant, source)) list.Add(source.ReadInt32()); ProtoReader.EndSubItem(token, source); }
 }
    break;
   }
    case 3: {
  if (obj == null) { obj = new network.GotGachaItems(); ProtoReader.NoteObject(obj, source); }
 obj.continuousItemID = source.ReadInt64();
    break;
   }
    case 4: {
  if (obj == null) { obj = new network.GotGachaItems(); ProtoReader.NoteObject(obj, source); }
 {
  List<int> list = obj.itemLife;
  if (list == null) { list = new List<int>(); }
  // Reads itemLife the same way as itemDays, so both packed and unpacked input are accepted.
  if(source.WireType != WireType.String) { int tmpfield = source.FieldNumber; do { list.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmpfield)); }
  else { global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);  while(ProtoReader.HasSubValue(WireType.Variant, source)) list.Add(source.ReadInt32()); ProtoReader.EndSubItem(token, source); }
 }
    break;
   }
    default: {
  if (obj == null) { obj = new network.GotGachaItems(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.GotGachaItems(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// Writes text as a string and color as an unsigned varint; an empty text or a zero color is left
 /// out.
 /// </summary>
 private static void Write(network.GotMegaphone obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.GotMegaphone)) TypeModel.ThrowUnexpectedSubtype(typeof(network.GotMegaphone), obj.GetType());
 {
  string value = obj.text;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 {
  uint value = obj.color;
  if(value != 0u) {
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  ProtoWriter.WriteUInt32(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 private static network.GotMegaphone Read(network.GotMegaphone obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.GotMegaphone(); ProtoReader.NoteObject(obj, source); }
 obj.text = source.ReadString();
    break;
   }
    case 2: {
  if (obj == null) { obj = new network.GotMegaphone(); ProtoReader.NoteObject(obj, source); }
 // Reads color as UInt32, matching the WriteUInt32 used when writing, so values above int.MaxValue
 // survive the round trip.
 obj.color = source.ReadUInt32();
    break;
   }
    default: {
  if (obj == null) { obj = new network.GotMegaphone(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.GotMegaphone(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// InviteClan carries one string field, name, which is skipped when null or empty.
 /// </summary>
 private static void Write(network.InviteClan obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.InviteClan)) TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteClan), obj.GetType());
 {
  string value = obj.name;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// Reads name from field 1; any other field is stored as extension data.
 /// </summary>
 private static network.InviteClan Read(network.InviteClan obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.InviteClan(); ProtoReader.NoteObject(obj, source); }
 obj.name = source.ReadString();
    break;
   }
    default: {
  if (obj == null) { obj = new network.InviteClan(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.InviteClan(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// Writes the status and message pair for InviteClanResult under the same default-skipping rules.
 /// </summary>
 private static void Write(network.InviteClanResult obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.InviteClanResult)) TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteClanResult), obj.GetType());
 {
  int value = obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = obj.message;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 private static network.InviteClanResult Read(network.InviteClanResult obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.InviteClanResult(); ProtoReader.NoteObject(obj, source); }
 obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (obj == null) { obj = new network.InviteClanResult(); ProtoReader.NoteObject(obj, source); }
 obj.message = source.ReadString();
    break;
   }
    default: {
  if (obj == null) { obj = new network.InviteClanResult(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.InviteClanResult(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// InviteFriend carries one Int64 field, playerID, which is omitted when 0.
 /// </summary>
 private static void Write(network.InviteFriend obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.InviteFriend)) TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteFriend), obj.GetType());
 {
  long value = obj.playerID;
  if(value != 0L) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt64(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// Reads playerID from field 1 as Int64; with an empty input, the returned instance keeps its
 /// default playerID.
 /// </summary>
 private static network.InviteFriend Read(network.InviteFriend obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.InviteFriend(); ProtoReader.NoteObject(obj, source); }
 obj.playerID = source.ReadInt64();
    break;
   }
    default: {
  if (obj == null) { obj = new network.InviteFriend(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.InviteFriend(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// Writes the status and message pair for InviteFriendResult, field 1 as Int32 and field 2 as a
 /// string.
 /// </summary>
 private static void Write(network.InviteFriendResult obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.InviteFriendResult)) TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteFriendResult), obj.GetType());
 {
  int value = obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = obj.message;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 private static network.InviteFriendResult Read(network.InviteFriendResult obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.InviteFriendResult(); ProtoReader.NoteObject(obj, source); }
 obj.status = source.ReadInt32();
    break;
   }
    case 2: {
  if (obj == null) { obj = new network.InviteFriendResult(); ProtoReader.NoteObject(obj, source); }
 obj.message = source.ReadString();
    break;
   }
    default: {
  if (obj == null) { obj = new network.InviteFriendResult(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.InviteFriendResult(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// JoinChat carries one Int64 chatID in field 1, which is written only when non-zero.
 /// </summary>
 private static void Write(network.JoinChat obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.JoinChat)) TypeModel.ThrowUnexpectedSubtype(typeof(network.JoinChat), obj.GetType());
 {
  long value = obj.chatID;
  if(value != 0L) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt64(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// Reads chatID from field 1; other field numbers go to extension data.
 /// </summary>
 private static network.JoinChat Read(network.JoinChat obj, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader()) > 0) {
   switch (num) {
    case 1: {
  if (obj == null) { obj = new network.JoinChat(); ProtoReader.NoteObject(obj, source); }
 obj.chatID = source.ReadInt64();
    break;
   }
    default: {
  if (obj == null) { obj = new network.JoinChat(); ProtoReader.NoteObject(obj, source); }
 source.AppendExtensionData(obj);
    break;
   }
  }
 }
 if (obj == null) { obj = new network.JoinChat(); ProtoReader.NoteObject(obj, source); }
 return obj;
 }
 /// <summary>
 /// Writes four fields: status, message, a nested chat and the liked flag. Each one is skipped when
 /// it holds its default.
 /// </summary>
 private static void Write(network.JoinChat.Result obj, ProtoWriter dest) {
  if(obj.GetType() != typeof(network.JoinChat.Result)) TypeModel.ThrowUnexpectedSubtype(typeof(network.JoinChat.Result), obj.GetType());
 {
  int value = obj.status;
  if(value != 0) {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(value, dest);
 
  } // default
 }
 {
  string value = obj.message;
  if(value != null && (value.Length != 0)) {
  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
  ProtoWriter.WriteString(value, dest);
 
  } // default
 }
 {
  network.TChat value = obj.chat;
  if(value != null) {
  ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
  // The nested chat is written as a length-delimited block through the TChat overload of Write, so
  // its size is known only after its contents are written.
  SubItemToken token = ProtoWriter.StartSubItem(value, dest); Write(value, dest); ProtoWriter.EndSubItem(token, dest);
 
  } // default
 }
 {
  bool value = obj.liked;
  // The liked flag is written only when it is true; false is the default and produces no bytes.
  if(value != false) {
  ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
  ProtoWriter.WriteBoolean(value, dest);
 
  } // default
 }
 ProtoWriter.AppendExtensionData(obj, dest);
 }
}
