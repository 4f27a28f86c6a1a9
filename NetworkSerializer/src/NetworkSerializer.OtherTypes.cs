/*
 * Encodes and decodes the network message types in protobuf format, with one private static Write
 * and one Read overload per type, chosen by the static type of the argument. Write rejects
 * subclasses, emits each field that differs from its default under its number and wire type, nests
 * messages in sub-item tokens and ends with the object's stored extension data. Read loops over
 * field headers until zero, assigns known numbers and keeps every unknown field as extension data;
 * that is how a Packet holds its body for Utility.Get. Repeated scalars are read packed or
 * unpacked, but the writers emit them unpacked.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class NetworkSerializer : TypeModel
{
 /// <summary>
 /// A null obj gets a new BrushStarted, registered with NoteObject before any field is read. A
 /// non-null obj is merged into, so points read here are appended after those already in its list.
 /// </summary>
 private static network.BrushStarted Read(network.BrushStarted obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BrushStarted(); ProtoReader.NoteObject(obj, reader); }
  int field;
  // ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item, and that is
  // the only way this loop ends.
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // Field 1 is read in both encodings. A length-delimited packed block is read as 4-byte floats
    // while HasSubValue finds data left; otherwise separate Fixed32 entries are read while
    // TryReadFieldHeader keeps finding field 1. Three packed points cost a 0x0A header, a length
    // byte of 12 and twelve data bytes.
    case 1: if (reader.WireType == WireType.String) { SubItemToken t = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Fixed32, reader)) obj.points.Add(reader.ReadSingle()); ProtoReader.EndSubItem(t, reader); }
     else { int f = reader.FieldNumber; do obj.points.Add(reader.ReadSingle()); while (reader.TryReadFieldHeader(f)); } break;
    // color and tool are signed varints, so a negative value arrives as a ten-byte varint and
    // ReadInt32 restores it.
    case 2: obj.color = reader.ReadInt32(); break;
    case 3: obj.tool = reader.ReadInt32(); break;
    // lineWidth is field 5 and there is no case 4, so a field 4 sent by a peer is kept as
    // extension data.
    case 5: obj.lineWidth = reader.ReadSingle(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  // The passed-in or newly created object is returned, so a caller decoding a nested BrushStarted
  // must assign the result back.
  return obj;
 }
 private static void Write(network.BuyBingo obj, ProtoWriter writer) {
  // Only an object whose runtime type is exactly BuyBingo passes; a subclass makes
  // ThrowUnexpectedSubtype throw before any byte is written.
  if (obj.GetType() != typeof(network.BuyBingo)) ThrowUnexpectedSubtype(typeof(network.BuyBingo), obj.GetType());
  // false is never written, so an unset flag and an explicit false look the same on the wire. true
  // encodes as the two bytes 08 01: field 1 as a varint, then the value 1.
  if (obj.isCorrect) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.isCorrect, writer); }
  // Extension data goes last, so fields kept by an earlier Read are written again after the known
  // ones, with their original numbers.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyBingo Read(network.BuyBingo obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyBingo(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // If field 1 is absent, isCorrect keeps whatever value the BuyBingo constructor gave it.
    case 1: obj.isCorrect = reader.ReadBoolean(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyBingo.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyBingo.Result)) ThrowUnexpectedSubtype(typeof(network.BuyBingo.Result), obj.GetType());
  // Fields 1 to 5 are written in number order, each skipped at its default. A Result with only
  // message set serialises to a single field 2 entry.
  if (obj.bingoPoints != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.bingoPoints, writer); }
  // Null and "" are both skipped, so a reader cannot tell an empty message from a missing one.
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  // pickedIndex 0 and pickedNumber 0 are not sent, so a pick at index 0 encodes the same as no
  // pick.
  if (obj.pickedIndex != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.pickedIndex, writer); }
  if (obj.pickedNumber != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.pickedNumber, writer); }
  // int32 values are sign-extended to 64 bits on the wire, so a negative status takes ten varint
  // bytes, while 1 takes one.
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyBingo.Result Read(network.BuyBingo.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyBingo.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // Each case assigns, so a field that appears twice keeps the last value read.
    case 1: obj.bingoPoints = reader.ReadInt32(); break;
    // ReadString decodes the length-prefixed UTF-8 bytes of field 2.
    case 2: obj.message = reader.ReadString(); break;
    case 3: obj.pickedIndex = reader.ReadInt32(); break;
    case 4: obj.pickedNumber = reader.ReadInt32(); break;
    case 5: obj.status = reader.ReadInt32(); break;
    // A field this switch does not know, such as a field 6, is kept as extension data rather than
    // skipped, so a later Write passes it on.
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyChangeClanName obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyChangeClanName)) ThrowUnexpectedSubtype(typeof(network.BuyChangeClanName), obj.GetType());
  // itemID is a 64-bit varint under field 1: an itemID of 300 becomes 08 AC 02.
  if (obj.itemID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.itemID, writer); }
  // An empty name is dropped, so a rename with "" carries only the item ID.
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyChangeClanName Read(network.BuyChangeClanName obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyChangeClanName(); ProtoReader.NoteObject(obj, reader); }
  int field;
  // Fields may arrive in any order. The switch dispatches by number, so field 2 before field 1 is
  // read the same way.
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.itemID = reader.ReadInt64(); break;
    case 2: obj.name = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyChangeClanNameColor obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyChangeClanNameColor)) ThrowUnexpectedSubtype(typeof(network.BuyChangeClanNameColor), obj.GetType());
  // Here color is field 1 and itemID field 2, while BuyChangeClanName puts itemID at 1, so
  // numbering is per type and cannot be copied between types. A colour of 0xFF0000 takes four
  // varint bytes after its header.
  if (obj.color != 0u) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(obj.color, writer); }
  if (obj.itemID != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.itemID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyChangeClanNameColor Read(network.BuyChangeClanNameColor obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyChangeClanNameColor(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // ReadUInt32 pairs with WriteUInt32, so a colour with the top bit set, such as 0xFF000000,
    // reads back unchanged.
    case 1: obj.color = reader.ReadUInt32(); break;
    case 2: obj.itemID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyChangeName obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyChangeName)) ThrowUnexpectedSubtype(typeof(network.BuyChangeName), obj.GetType());
  // Same layout as the clan rename: itemID at 1 and name at 2, each left out at its default.
  if (obj.itemID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.itemID, writer); }
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyChangeName Read(network.BuyChangeName obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyChangeName(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.itemID = reader.ReadInt64(); break;
    // The name is read as UTF-8 of whatever length the field's prefix states.
    case 2: obj.name = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyChangeNameColor obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyChangeNameColor)) ThrowUnexpectedSubtype(typeof(network.BuyChangeNameColor), obj.GetType());
  // Same pair as BuyChangeClanNameColor: colour under field 1, item ID under field 2.
  if (obj.color != 0u) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(obj.color, writer); }
  if (obj.itemID != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.itemID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyChangeNameColor Read(network.BuyChangeNameColor obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyChangeNameColor(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // A missing color field leaves the constructor's value, so a colour sent as 0 and no colour at
    // all read back the same.
    case 1: obj.color = reader.ReadUInt32(); break;
    case 2: obj.itemID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyChangePetName obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyChangePetName)) ThrowUnexpectedSubtype(typeof(network.BuyChangePetName), obj.GetType());
  // There are no known fields, so only extension data is written, and a newly built
  // BuyChangePetName serialises to zero bytes.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyChangePetName Read(network.BuyChangePetName obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyChangePetName(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // Every field takes this branch whatever its number and is stored as extension data; a later
    // Write sends it out again.
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyItem obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyItem)) ThrowUnexpectedSubtype(typeof(network.BuyItem), obj.GetType());
  // Three varints: itemID as 64-bit, priceType and untilAtType as 32-bit. A purchase with both
  // types at 0 sends only field 1.
  if (obj.itemID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.itemID, writer); }
  if (obj.priceType != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.priceType, writer); }
  if (obj.untilAtType != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.untilAtType, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyItem Read(network.BuyItem obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyItem(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.itemID = reader.ReadInt64(); break;
    case 2: obj.priceType = reader.ReadInt32(); break;
    // untilAtType is field 3; a zero value on the wire and an absent field both leave the
    // constructor's value.
    case 3: obj.untilAtType = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyItemResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyItemResult)) ThrowUnexpectedSubtype(typeof(network.BuyItemResult), obj.GetType());
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  // A null player is skipped. A non-null player with every field at its default still goes out as
  // field 2 with length 0, and the reader turns that into a non-null object.
  if (obj.player != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.player, writer); Write(obj.player, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyItemResult Read(network.BuyItemResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyItemResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.message = reader.ReadString(); break;
    // The token limits the nested Read to the sub-message's length. Read(obj.player, reader)
    // merges into a player that is already set, so a second field 2 adds to the first instead of
    // replacing it.
    case 2: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.player = Read(obj.player, reader); ProtoReader.EndSubItem(t, reader); } break;
    case 3: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyMegaphone obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyMegaphone)) ThrowUnexpectedSubtype(typeof(network.BuyMegaphone), obj.GetType());
  // The order is color, special, text. A megaphone with color 0 and special false sends only field
  // 3.
  if (obj.color != 0u) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(obj.color, writer); }
  if (obj.special) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.special, writer); }
  if (obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); ProtoWriter.WriteString(obj.text, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyMegaphone Read(network.BuyMegaphone obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyMegaphone(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.color = reader.ReadUInt32(); break;
    // special is set only when field 2 appears; an absent field 2 leaves the constructor's value.
    case 2: obj.special = reader.ReadBoolean(); break;
    case 3: obj.text = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyRandombox obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyRandombox)) ThrowUnexpectedSubtype(typeof(network.BuyRandombox), obj.GetType());
  // The subtype check runs even though there are no known fields, so a derived object is refused
  // even when it would write nothing.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyRandombox Read(network.BuyRandombox obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyRandombox(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // An empty payload ends the loop at once, and a new, untouched BuyRandombox is returned.
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyRandombox.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyRandombox.Result)) ThrowUnexpectedSubtype(typeof(network.BuyRandombox.Result), obj.GetType());
  // BuyRandombox.Result has no known fields either; its bytes pass through as extension data in
  // both directions.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyRandombox.Result Read(network.BuyRandombox.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyRandombox.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // When obj is not null, unknown fields read here are added to the extension data it already
    // holds, not put in its place.
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.BuyWillText obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.BuyWillText)) ThrowUnexpectedSubtype(typeof(network.BuyWillText), obj.GetType());
  // Whatever a peer put in BuyWillText survives a Read and a later Write, in the order it was
  // read.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.BuyWillText Read(network.BuyWillText obj, ProtoReader reader) {
  if (obj == null) { obj = new network.BuyWillText(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // Each unknown field keeps its number and wire type inside the stored extension data.
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CancelWaitHideAndSeek obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CancelWaitHideAndSeek)) ThrowUnexpectedSubtype(typeof(network.CancelWaitHideAndSeek), obj.GetType());
  // With nothing in extension data, this writes no bytes at all.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CancelWaitHideAndSeek Read(network.CancelWaitHideAndSeek obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CancelWaitHideAndSeek(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // A zero-length body gives an instance with no extension data.
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CancelWaitMafiaGame obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CancelWaitMafiaGame)) ThrowUnexpectedSubtype(typeof(network.CancelWaitMafiaGame), obj.GetType());
  // Same pass-through shape as CancelWaitHideAndSeek: the type check, then extension data only.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CancelWaitMafiaGame Read(network.CancelWaitMafiaGame obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CancelWaitMafiaGame(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CancelWaitRankGame obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CancelWaitRankGame)) ThrowUnexpectedSubtype(typeof(network.CancelWaitRankGame), obj.GetType());
  // A CancelWaitRankGame built in code has no extension data, so its encoding is empty.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CancelWaitRankGame Read(network.CancelWaitRankGame obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CancelWaitRankGame(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeBingoBoard obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeBingoBoard)) ThrowUnexpectedSubtype(typeof(network.ChangeBingoBoard), obj.GetType());
  // ChangeBingoBoard carries no known fields, so an empty request body is the normal encoding.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeBingoBoard Read(network.ChangeBingoBoard obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeBingoBoard(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeBingoBoard.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeBingoBoard.Result)) ThrowUnexpectedSubtype(typeof(network.ChangeBingoBoard.Result), obj.GetType());
  // Layout: bingoPoints 1, message 2, status 3, then the nested tbingo at 4, written by the
  // overload for its own type.
  if (obj.bingoPoints != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.bingoPoints, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  // The nested value is written only when non-null; its length prefix is settled when EndSubItem
  // closes the token.
  if (obj.tbingo != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.tbingo, writer); Write(obj.tbingo, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeBingoBoard.Result Read(network.ChangeBingoBoard.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeBingoBoard.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.bingoPoints = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    case 3: obj.status = reader.ReadInt32(); break;
    // Read(obj.tbingo, reader) reuses an existing tbingo instead of starting a fresh one, and the
    // token keeps that read inside field 4's bytes.
    case 4: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.tbingo = Read(obj.tbingo, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeBingoFinalReward obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeBingoFinalReward)) ThrowUnexpectedSubtype(typeof(network.ChangeBingoFinalReward), obj.GetType());
  // ChangeBingoFinalReward sends no known fields; only stored extension data goes out.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeBingoFinalReward Read(network.ChangeBingoFinalReward obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeBingoFinalReward(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeBingoFinalReward.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeBingoFinalReward.Result)) ThrowUnexpectedSubtype(typeof(network.ChangeBingoFinalReward.Result), obj.GetType());
  // Seven fields in number order: bingoPoints, then the final reward's count, day, grade and ID,
  // then message and status. Only the non-default ones are sent.
  if (obj.bingoPoints != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.bingoPoints, writer); }
  if (obj.finalRewardItemCount != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.finalRewardItemCount, writer); }
  if (obj.finalRewardItemDay != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.finalRewardItemDay, writer); }
  if (obj.finalRewardItemGrade != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.finalRewardItemGrade, writer); }
  // finalRewardItemID is the only 64-bit field among the reward values; the others are 32-bit
  // varints.
  if (obj.finalRewardItemID != 0L) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.finalRewardItemID, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeBingoFinalReward.Result Read(network.ChangeBingoFinalReward.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeBingoFinalReward.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.bingoPoints = reader.ReadInt32(); break;
    case 2: obj.finalRewardItemCount = reader.ReadInt32(); break;
    case 3: obj.finalRewardItemDay = reader.ReadInt32(); break;
    case 4: obj.finalRewardItemGrade = reader.ReadInt32(); break;
    case 5: obj.finalRewardItemID = reader.ReadInt64(); break;
    case 6: obj.message = reader.ReadString(); break;
    // status is the last number here, 7, while many results put it at 1 to 3.
    case 7: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeClanDesc obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeClanDesc)) ThrowUnexpectedSubtype(typeof(network.ChangeClanDesc), obj.GetType());
  // The only field is text, under field 1. A description cleared to "" writes nothing, so that
  // request goes out as an empty message.
  if (obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.text, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeClanDesc Read(network.ChangeClanDesc obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeClanDesc(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.text = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeClanDescResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeClanDescResult)) ThrowUnexpectedSubtype(typeof(network.ChangeClanDescResult), obj.GetType());
  // message is at 1 and status at 2 here; ChangeFarmIntroduction.Result reverses them, so each
  // type's numbers must be taken from its own method.
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeClanDescResult Read(network.ChangeClanDescResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeClanDescResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.message = reader.ReadString(); break;
    // An absent status field leaves the constructor's value, which is also what a sent status of 0
    // would give.
    case 2: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeClanNotice obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeClanNotice)) ThrowUnexpectedSubtype(typeof(network.ChangeClanNotice), obj.GetType());
  // Same single-field layout as ChangeClanDesc: text under 1, left out when empty.
  if (obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.text, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeClanNotice Read(network.ChangeClanNotice obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeClanNotice(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.text = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeClanNoticeResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeClanNoticeResult)) ThrowUnexpectedSubtype(typeof(network.ChangeClanNoticeResult), obj.GetType());
  // Same message-then-status numbering as ChangeClanDescResult.
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeClanNoticeResult Read(network.ChangeClanNoticeResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeClanNoticeResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.message = reader.ReadString(); break;
    case 2: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeFarmIntroduction obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeFarmIntroduction)) ThrowUnexpectedSubtype(typeof(network.ChangeFarmIntroduction), obj.GetType());
  // text under field 1 again; a null or empty introduction sends nothing.
  if (obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.text, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeFarmIntroduction Read(network.ChangeFarmIntroduction obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeFarmIntroduction(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.text = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeFarmIntroduction.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeFarmIntroduction.Result)) ThrowUnexpectedSubtype(typeof(network.ChangeFarmIntroduction.Result), obj.GetType());
  // status is field 1 and message field 2, the reverse of ChangeClanDescResult.
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeFarmIntroduction.Result Read(network.ChangeFarmIntroduction.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeFarmIntroduction.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeFarmSettings obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeFarmSettings)) ThrowUnexpectedSubtype(typeof(network.ChangeFarmSettings), obj.GetType());
  // The introduction string is field 1 here, not text as in ChangeFarmIntroduction, though both
  // are strings under 1.
  if (obj.introduction != null && obj.introduction != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.introduction, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeFarmSettings Read(network.ChangeFarmSettings obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeFarmSettings(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.introduction = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeFarmSettings.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeFarmSettings.Result)) ThrowUnexpectedSubtype(typeof(network.ChangeFarmSettings.Result), obj.GetType());
  // Same status-first layout as ChangeFarmIntroduction.Result.
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeFarmSettings.Result Read(network.ChangeFarmSettings.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeFarmSettings.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeIntroduction obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeIntroduction)) ThrowUnexpectedSubtype(typeof(network.ChangeIntroduction), obj.GetType());
  // Same text-at-1 request layout as the clan and farm text changes.
  if (obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.text, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeIntroduction Read(network.ChangeIntroduction obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeIntroduction(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.text = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChangeIntroduction.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChangeIntroduction.Result)) ThrowUnexpectedSubtype(typeof(network.ChangeIntroduction.Result), obj.GetType());
  // The result echoes introduction at field 1, ahead of message and status.
  if (obj.introduction != null && obj.introduction != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.introduction, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChangeIntroduction.Result Read(network.ChangeIntroduction.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChangeIntroduction.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.introduction = reader.ReadString(); break;
    case 2: obj.message = reader.ReadString(); break;
    case 3: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChatActive obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChatActive)) ThrowUnexpectedSubtype(typeof(network.ChatActive), obj.GetType());
  // An active flag of false and a chatID of 0 are both left out, so field 1 appears only when
  // active is true.
  if (obj.active) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.active, writer); }
  if (obj.chatID != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.chatID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChatActive Read(network.ChatActive obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChatActive(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.active = reader.ReadBoolean(); break;
    // chatID is read as 64-bit even when the peer's value fits in fewer bytes; varint length does
    // not depend on type.
    case 2: obj.chatID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.Chats obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.Chats)) ThrowUnexpectedSubtype(typeof(network.Chats), obj.GetType());
  // Chats has no known fields; its request body is whatever extension data it holds.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.Chats Read(network.Chats obj, ProtoReader reader) {
  if (obj == null) { obj = new network.Chats(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.Chats.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.Chats.Result)) ThrowUnexpectedSubtype(typeof(network.Chats.Result), obj.GetType());
  // Chats.Result likewise passes through only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.Chats.Result Read(network.Chats.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.Chats.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChatSeen obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChatSeen)) ThrowUnexpectedSubtype(typeof(network.ChatSeen), obj.GetType());
  // ChatSeen writes no known fields, so a fresh instance encodes as zero bytes.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChatSeen Read(network.ChatSeen obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChatSeen(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChatWrite obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChatWrite)) ThrowUnexpectedSubtype(typeof(network.ChatWrite), obj.GetType());
  if (obj.chatClanID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.chatClanID, writer); }
  if (obj.chatID != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.chatID, writer); }
  // Here message is a nested message under field 3, not a string, so it goes through StartSubItem
  // and the Write overload for its type.
  if (obj.message != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.message, writer); Write(obj.message, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChatWrite Read(network.ChatWrite obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChatWrite(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.chatClanID = reader.ReadInt64(); break;
    case 2: obj.chatID = reader.ReadInt64(); break;
    // The nested message is read within the field 3 length and merged into any message already set
    // on obj.
    case 3: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.message = Read(obj.message, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ChatWrite.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ChatWrite.Result)) ThrowUnexpectedSubtype(typeof(network.ChatWrite.Result), obj.GetType());
  // chat is nested under field 1, while message at field 2 is a plain string, unlike ChatWrite
  // where message is nested.
  if (obj.chat != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.chat, writer); Write(obj.chat, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ChatWrite.Result Read(network.ChatWrite.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ChatWrite.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // A second field 1 merges into the chat read first instead of replacing it.
    case 1: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.chat = Read(obj.chat, reader); ProtoReader.EndSubItem(t, reader); } break;
    case 2: obj.message = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CheckedEdges obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CheckedEdges)) ThrowUnexpectedSubtype(typeof(network.CheckedEdges), obj.GetType());
  // CheckedEdges has no known fields; the check and the extension append are the whole encoding.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CheckedEdges Read(network.CheckedEdges obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CheckedEdges(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CheckSendGiftTo obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CheckSendGiftTo)) ThrowUnexpectedSubtype(typeof(network.CheckSendGiftTo), obj.GetType());
  // CheckSendGiftTo passes through only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CheckSendGiftTo Read(network.CheckSendGiftTo obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CheckSendGiftTo(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CheckSendGiftToResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CheckSendGiftToResult)) ThrowUnexpectedSubtype(typeof(network.CheckSendGiftToResult), obj.GetType());
  // Same for CheckSendGiftToResult: no known fields, so nothing is decoded into named members.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CheckSendGiftToResult Read(network.CheckSendGiftToResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CheckSendGiftToResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ClanSay obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ClanSay)) ThrowUnexpectedSubtype(typeof(network.ClanSay), obj.GetType());
  // ClanSay writes only stored extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ClanSay Read(network.ClanSay obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ClanSay(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ClearCanvas obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ClearCanvas)) ThrowUnexpectedSubtype(typeof(network.ClearCanvas), obj.GetType());
  // ClearCanvas encodes as zero bytes when built in code.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ClearCanvas Read(network.ClearCanvas obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ClearCanvas(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ClearChat obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ClearChat)) ThrowUnexpectedSubtype(typeof(network.ClearChat), obj.GetType());
  // ClearChat has no known fields; Read keeps any received field as extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ClearChat Read(network.ClearChat obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ClearChat(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ClearFarm obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ClearFarm)) ThrowUnexpectedSubtype(typeof(network.ClearFarm), obj.GetType());
  // ClearFarm, like the other clear requests, carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ClearFarm Read(network.ClearFarm obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ClearFarm(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ClearNextInitializationTime obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ClearNextInitializationTime)) ThrowUnexpectedSubtype(typeof(network.ClearNextInitializationTime), obj.GetType());
  // ClearNextInitializationTime writes only its extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ClearNextInitializationTime Read(network.ClearNextInitializationTime obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ClearNextInitializationTime(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ClearNextInitializationTime.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ClearNextInitializationTime.Result)) ThrowUnexpectedSubtype(typeof(network.ClearNextInitializationTime.Result), obj.GetType());
  // Same four-field layout as ChangeBingoBoard.Result: bingoPoints, message, status, then the
  // nested tbingo at 4.
  if (obj.bingoPoints != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.bingoPoints, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.tbingo != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.tbingo, writer); Write(obj.tbingo, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ClearNextInitializationTime.Result Read(network.ClearNextInitializationTime.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ClearNextInitializationTime.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.bingoPoints = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    case 3: obj.status = reader.ReadInt32(); break;
    // As in ChangeBingoBoard.Result, an existing tbingo is merged into, not replaced.
    case 4: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.tbingo = Read(obj.tbingo, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CompleteGooglePlayAchievement obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CompleteGooglePlayAchievement)) ThrowUnexpectedSubtype(typeof(network.CompleteGooglePlayAchievement), obj.GetType());
  // No known fields, so the body is only whatever extension data the object holds.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CompleteGooglePlayAchievement Read(network.CompleteGooglePlayAchievement obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CompleteGooglePlayAchievement(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CreateClan obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CreateClan)) ThrowUnexpectedSubtype(typeof(network.CreateClan), obj.GetType());
  // name is the only field, under 1; an empty name sends an empty message.
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CreateClan Read(network.CreateClan obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CreateClan(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.name = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CreateClanResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CreateClanResult)) ThrowUnexpectedSubtype(typeof(network.CreateClanResult), obj.GetType());
  // message at 1 and status at 2, as in the other clan results.
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CreateClanResult Read(network.CreateClanResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CreateClanResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.message = reader.ReadString(); break;
    case 2: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.CreateRoom obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.CreateRoom)) ThrowUnexpectedSubtype(typeof(network.CreateRoom), obj.GetType());
  // CreateRoom carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.CreateRoom Read(network.CreateRoom obj, ProtoReader reader) {
  if (obj == null) { obj = new network.CreateRoom(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.DeleteFarmGuestbook obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.DeleteFarmGuestbook)) ThrowUnexpectedSubtype(typeof(network.DeleteFarmGuestbook), obj.GetType());
  // id is a 64-bit varint under field 1; an id of 0 is not sent.
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.DeleteFarmGuestbook Read(network.DeleteFarmGuestbook obj, ProtoReader reader) {
  if (obj == null) { obj = new network.DeleteFarmGuestbook(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.id = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.DeleteFarmGuestbook.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.DeleteFarmGuestbook.Result)) ThrowUnexpectedSubtype(typeof(network.DeleteFarmGuestbook.Result), obj.GetType());
  // status-first layout: status 1, message 2.
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.DeleteFarmGuestbook.Result Read(network.DeleteFarmGuestbook.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.DeleteFarmGuestbook.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.DestroyClan obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.DestroyClan)) ThrowUnexpectedSubtype(typeof(network.DestroyClan), obj.GetType());
  // DestroyClan writes only stored extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.DestroyClan Read(network.DestroyClan obj, ProtoReader reader) {
  if (obj == null) { obj = new network.DestroyClan(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetAchievementReward obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetAchievementReward)) ThrowUnexpectedSubtype(typeof(network.GetAchievementReward), obj.GetType());
  // achievementID is field 1, left out when 0.
  if (obj.achievementID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.achievementID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetAchievementReward Read(network.GetAchievementReward obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetAchievementReward(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.achievementID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetAchievementReward.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetAchievementReward.Result)) ThrowUnexpectedSubtype(typeof(network.GetAchievementReward.Result), obj.GetType());
  // message 1, status 2.
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetAchievementReward.Result Read(network.GetAchievementReward.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetAchievementReward.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.message = reader.ReadString(); break;
    case 2: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetAchievements obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetAchievements)) ThrowUnexpectedSubtype(typeof(network.GetAchievements), obj.GetType());
  // The request has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetAchievements Read(network.GetAchievements obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetAchievements(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetAchievements.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetAchievements.Result)) ThrowUnexpectedSubtype(typeof(network.GetAchievements.Result), obj.GetType());
  // Each achievement gets its own field 1 header and length-delimited body, in list order. An
  // empty list writes nothing; the list itself must not be null, because foreach over null throws.
  foreach (var v in obj.achievements) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetAchievements.Result Read(network.GetAchievements.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetAchievements.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // Repeated messages are never packed, so this reads one element per field 1 entry and keeps
    // going while the next header is also field 1. Passing (TAchievement)null picks that overload
    // and starts a fresh element each time.
    case 1: { int f = reader.FieldNumber; do { SubItemToken t = ProtoReader.StartSubItem(reader); obj.achievements.Add(Read((network.TAchievement)null, reader)); ProtoReader.EndSubItem(t, reader); } while (reader.TryReadFieldHeader(f)); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetBingo obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetBingo)) ThrowUnexpectedSubtype(typeof(network.GetBingo), obj.GetType());
  // GetBingo sends no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetBingo Read(network.GetBingo obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetBingo(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetBingo.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetBingo.Result)) ThrowUnexpectedSubtype(typeof(network.GetBingo.Result), obj.GetType());
  if (obj.bingoPoints != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.bingoPoints, writer); }
  // GetBingo.Result puts the nested tbingo at field 2, not at 4 as in ChangeBingoBoard.Result.
  if (obj.tbingo != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.tbingo, writer); Write(obj.tbingo, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetBingo.Result Read(network.GetBingo.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetBingo.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.bingoPoints = reader.ReadInt32(); break;
    // Field 2 is decoded as a sub-message bounded by its length prefix.
    case 2: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.tbingo = Read(obj.tbingo, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetClan obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetClan)) ThrowUnexpectedSubtype(typeof(network.GetClan), obj.GetType());
  // GetClan writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetClan Read(network.GetClan obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetClan(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetClanResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetClanResult)) ThrowUnexpectedSubtype(typeof(network.GetClanResult), obj.GetType());
  // clan is nested under field 1 and pushEnabled is a varint under field 2, written only when
  // true.
  if (obj.clan != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.clan, writer); Write(obj.clan, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.pushEnabled) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.pushEnabled, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetClanResult Read(network.GetClanResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetClanResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // An existing clan on obj is merged into, not replaced.
    case 1: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.clan = Read(obj.clan, reader); ProtoReader.EndSubItem(t, reader); } break;
    case 2: obj.pushEnabled = reader.ReadBoolean(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetCoinSupplyInfo obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetCoinSupplyInfo)) ThrowUnexpectedSubtype(typeof(network.GetCoinSupplyInfo), obj.GetType());
  // GetCoinSupplyInfo has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetCoinSupplyInfo Read(network.GetCoinSupplyInfo obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetCoinSupplyInfo(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetCoinSupplyInfo.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetCoinSupplyInfo.Result)) ThrowUnexpectedSubtype(typeof(network.GetCoinSupplyInfo.Result), obj.GetType());
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  // Gift and coin each have a 32-bit level and two 64-bit amounts, current and max, at fields 3 to
  // 5 and 6 to 8. Zero values are left out.
  if (obj.giftLevel != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.giftLevel, writer); }
  if (obj.giftMoney != 0L) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.giftMoney, writer); }
  if (obj.maxGiftMoney != 0L) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.maxGiftMoney, writer); }
  if (obj.coinLevel != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.coinLevel, writer); }
  if (obj.coinMoney != 0L) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.coinMoney, writer); }
  if (obj.maxCoinMoney != 0L) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.maxCoinMoney, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetCoinSupplyInfo.Result Read(network.GetCoinSupplyInfo.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetCoinSupplyInfo.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    case 3: obj.giftLevel = reader.ReadInt32(); break;
    // giftMoney is read as 64-bit to match WriteInt64, so amounts above the 32-bit range keep
    // their value.
    case 4: obj.giftMoney = reader.ReadInt64(); break;
    case 5: obj.maxGiftMoney = reader.ReadInt64(); break;
    case 6: obj.coinLevel = reader.ReadInt32(); break;
    case 7: obj.coinMoney = reader.ReadInt64(); break;
    case 8: obj.maxCoinMoney = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetCoinSupplyReward obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetCoinSupplyReward)) ThrowUnexpectedSubtype(typeof(network.GetCoinSupplyReward), obj.GetType());
  // type is the only field, a 32-bit varint under 1.
  if (obj.type != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.type, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetCoinSupplyReward Read(network.GetCoinSupplyReward obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetCoinSupplyReward(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.type = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetCoinSupplyReward.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetCoinSupplyReward.Result)) ThrowUnexpectedSubtype(typeof(network.GetCoinSupplyReward.Result), obj.GetType());
  // status 1, message 2, each left out at its default.
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetCoinSupplyReward.Result Read(network.GetCoinSupplyReward.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetCoinSupplyReward.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetCollectingEvent obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetCollectingEvent)) ThrowUnexpectedSubtype(typeof(network.GetCollectingEvent), obj.GetType());
  // The request carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetCollectingEvent Read(network.GetCollectingEvent obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetCollectingEvent(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetCollectingEvent.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetCollectingEvent.Result)) ThrowUnexpectedSubtype(typeof(network.GetCollectingEvent.Result), obj.GetType());
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  // Four varints follow status and message: count, rank, prevRewardStep and rewardStep at fields 3
  // to 6. A rank of 0 is not written and reads back as the default.
  if (obj.count != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.count, writer); }
  if (obj.rank != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.rank, writer); }
  if (obj.prevRewardStep != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.prevRewardStep, writer); }
  if (obj.rewardStep != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.rewardStep, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static void Write(network.GetFurnitureReward obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetFurnitureReward)) ThrowUnexpectedSubtype(typeof(network.GetFurnitureReward), obj.GetType());
  // GetFurnitureReward writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetFurnitureReward Read(network.GetFurnitureReward obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetFurnitureReward(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetFurnitureReward.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetFurnitureReward.Result)) ThrowUnexpectedSubtype(typeof(network.GetFurnitureReward.Result), obj.GetType());
  // The result likewise has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetFurnitureReward.Result Read(network.GetFurnitureReward.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetFurnitureReward.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetMailbox obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetMailbox)) ThrowUnexpectedSubtype(typeof(network.GetMailbox), obj.GetType());
  // GetMailbox sends no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetMailbox Read(network.GetMailbox obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetMailbox(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetMailbox.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetMailbox.Result)) ThrowUnexpectedSubtype(typeof(network.GetMailbox.Result), obj.GetType());
  // GetMailbox.Result passes through as extension data only.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetMailbox.Result Read(network.GetMailbox.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetMailbox.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetMatchedPlayerCount obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetMatchedPlayerCount)) ThrowUnexpectedSubtype(typeof(network.GetMatchedPlayerCount), obj.GetType());
  // GetMatchedPlayerCount carries no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetMatchedPlayerCount Read(network.GetMatchedPlayerCount obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetMatchedPlayerCount(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetMatchedPlayerCount.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetMatchedPlayerCount.Result)) ThrowUnexpectedSubtype(typeof(network.GetMatchedPlayerCount.Result), obj.GetType());
  // Its result has no known fields either, so any value sent stays in extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetMatchedPlayerCount.Result Read(network.GetMatchedPlayerCount.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetMatchedPlayerCount.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetPlayerInfo obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetPlayerInfo)) ThrowUnexpectedSubtype(typeof(network.GetPlayerInfo), obj.GetType());
  // playerID is a 64-bit varint under 1, left out when 0.
  if (obj.playerID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.playerID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetPlayerInfo Read(network.GetPlayerInfo obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetPlayerInfo(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.playerID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetPlayerInfoResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetPlayerInfoResult)) ThrowUnexpectedSubtype(typeof(network.GetPlayerInfoResult), obj.GetType());
  // player is nested under 1 and status under 2. A null player is omitted, while an empty one
  // still goes out with length 0.
  if (obj.player != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.player, writer); Write(obj.player, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetPlayerInfoResult Read(network.GetPlayerInfoResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetPlayerInfoResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // A received player is merged into any player already set on obj.
    case 1: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.player = Read(obj.player, reader); ProtoReader.EndSubItem(t, reader); } break;
    case 2: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetPocketMoney obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetPocketMoney)) ThrowUnexpectedSubtype(typeof(network.GetPocketMoney), obj.GetType());
  // pocketMoneyID is a string, not a number, under field 1; null and "" both send nothing.
  if (obj.pocketMoneyID != null && obj.pocketMoneyID != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.pocketMoneyID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetPocketMoney Read(network.GetPocketMoney obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetPocketMoney(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.pocketMoneyID = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetRecommendationReward obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetRecommendationReward)) ThrowUnexpectedSubtype(typeof(network.GetRecommendationReward), obj.GetType());
  // No known fields in the request.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetRecommendationReward Read(network.GetRecommendationReward obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetRecommendationReward(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetRecommendationReward.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetRecommendationReward.Result)) ThrowUnexpectedSubtype(typeof(network.GetRecommendationReward.Result), obj.GetType());
  // No known fields in the result.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetRecommendationReward.Result Read(network.GetRecommendationReward.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetRecommendationReward.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetReplayMetaInfo obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetReplayMetaInfo)) ThrowUnexpectedSubtype(typeof(network.GetReplayMetaInfo), obj.GetType());
  // GetReplayMetaInfo writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetReplayMetaInfo Read(network.GetReplayMetaInfo obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetReplayMetaInfo(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetReplayMetaInfo.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetReplayMetaInfo.Result)) ThrowUnexpectedSubtype(typeof(network.GetReplayMetaInfo.Result), obj.GetType());
  // The result passes through as extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetReplayMetaInfo.Result Read(network.GetReplayMetaInfo.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetReplayMetaInfo.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetRooms obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetRooms)) ThrowUnexpectedSubtype(typeof(network.GetRooms), obj.GetType());
  // GetRooms has no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.GetRooms Read(network.GetRooms obj, ProtoReader reader) {
  if (obj == null) { obj = new network.GetRooms(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.GetRoomsResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.GetRoomsResult)) ThrowUnexpectedSubtype(typeof(network.GetRoomsResult), obj.GetType());
  // status and message come first, then the rooms list.
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  // Each room is a separate field 3 entry with its own length-delimited body.
  foreach (var v in obj.rooms) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  // playerCount at field 4 is written between the two repeated lists, following number order.
  if (obj.playerCount != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.playerCount, writer); }
  // edges use field 5, one entry per element. Empty lists write nothing; null lists would throw in
  // foreach.
  foreach (var v in obj.edges) { ProtoWriter.WriteFieldHeader(5, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 /// <summary>
 /// Reads status 1, message 2, a nested chat at 3 and the liked flag at 4.
 /// </summary>
 private static network.JoinChat.Result Read(network.JoinChat.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.JoinChat.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    // The chat sub-message is bounded by its length prefix and merged into any chat already on
    // obj.
    case 3: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.chat = Read(obj.chat, reader); ProtoReader.EndSubItem(t, reader); } break;
    // liked is read as a varint boolean; an absent field 4 leaves the constructor's value.
    case 4: obj.liked = reader.ReadBoolean(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.JoinClan obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.JoinClan)) ThrowUnexpectedSubtype(typeof(network.JoinClan), obj.GetType());
  // JoinClan writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.JoinClan Read(network.JoinClan obj, ProtoReader reader) {
  if (obj == null) { obj = new network.JoinClan(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.JoinClan.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.JoinClan.Result)) ThrowUnexpectedSubtype(typeof(network.JoinClan.Result), obj.GetType());
  // JoinClan.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.JoinClan.Result Read(network.JoinClan.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.JoinClan.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.JoinEvent obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.JoinEvent)) ThrowUnexpectedSubtype(typeof(network.JoinEvent), obj.GetType());
  // JoinEvent has no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.JoinEvent Read(network.JoinEvent obj, ProtoReader reader) {
  if (obj == null) { obj = new network.JoinEvent(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.JoinEventResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.JoinEventResult)) ThrowUnexpectedSubtype(typeof(network.JoinEventResult), obj.GetType());
  // JoinEventResult passes through as extension data only.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.JoinEventResult Read(network.JoinEventResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.JoinEventResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.JoinPlayerFarm obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.JoinPlayerFarm)) ThrowUnexpectedSubtype(typeof(network.JoinPlayerFarm), obj.GetType());
  // playerID is a 64-bit varint under 1.
  if (obj.playerID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.playerID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.JoinPlayerFarm Read(network.JoinPlayerFarm obj, ProtoReader reader) {
  if (obj == null) { obj = new network.JoinPlayerFarm(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.playerID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.JoinPlayerFarm.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.JoinPlayerFarm.Result)) ThrowUnexpectedSubtype(typeof(network.JoinPlayerFarm.Result), obj.GetType());
  // status 1 and message 2, the status-first order used by the farm results.
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.JoinPlayerFarm.Result Read(network.JoinPlayerFarm.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.JoinPlayerFarm.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.JoinRoom obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.JoinRoom)) ThrowUnexpectedSubtype(typeof(network.JoinRoom), obj.GetType());
  // id is a 64-bit varint under 1, left out when 0.
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.JoinRoom Read(network.JoinRoom obj, ProtoReader reader) {
  if (obj == null) { obj = new network.JoinRoom(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.id = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.JoinRoomResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.JoinRoomResult)) ThrowUnexpectedSubtype(typeof(network.JoinRoomResult), obj.GetType());
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  // room is nested under field 3, after status and message; a null room is left out.
  if (obj.room != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.room, writer); Write(obj.room, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.JoinRoomResult Read(network.JoinRoomResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.JoinRoomResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    // A received room is merged into any room already set on obj.
    case 3: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.room = Read(obj.room, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LeaveChat obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LeaveChat)) ThrowUnexpectedSubtype(typeof(network.LeaveChat), obj.GetType());
  // chatID under field 1, left out when 0.
  if (obj.chatID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.chatID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LeaveChat Read(network.LeaveChat obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LeaveChat(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.chatID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LeaveChat.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LeaveChat.Result)) ThrowUnexpectedSubtype(typeof(network.LeaveChat.Result), obj.GetType());
  // LeaveChat.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LeaveChat.Result Read(network.LeaveChat.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LeaveChat.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LeaveClan obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LeaveClan)) ThrowUnexpectedSubtype(typeof(network.LeaveClan), obj.GetType());
  // LeaveClan writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LeaveClan Read(network.LeaveClan obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LeaveClan(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LeaveClanResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LeaveClanResult)) ThrowUnexpectedSubtype(typeof(network.LeaveClanResult), obj.GetType());
  // message 1, status 2, as in the other clan results.
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LeaveClanResult Read(network.LeaveClanResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LeaveClanResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.message = reader.ReadString(); break;
    case 2: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LeaveRoom obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LeaveRoom)) ThrowUnexpectedSubtype(typeof(network.LeaveRoom), obj.GetType());
  // LeaveRoom carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LeaveRoom Read(network.LeaveRoom obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LeaveRoom(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LeaveRoomResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LeaveRoomResult)) ThrowUnexpectedSubtype(typeof(network.LeaveRoomResult), obj.GetType());
  // LeaveRoomResult passes through as extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LeaveRoomResult Read(network.LeaveRoomResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LeaveRoomResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LikePlayer obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LikePlayer)) ThrowUnexpectedSubtype(typeof(network.LikePlayer), obj.GetType());
  // playerID under field 1.
  if (obj.playerID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.playerID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LikePlayer Read(network.LikePlayer obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LikePlayer(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.playerID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LikePlayer.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LikePlayer.Result)) ThrowUnexpectedSubtype(typeof(network.LikePlayer.Result), obj.GetType());
  // LikePlayer.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LikePlayer.Result Read(network.LikePlayer.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LikePlayer.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.Login obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.Login)) ThrowUnexpectedSubtype(typeof(network.Login), obj.GetType());
  // Login writes only stored extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.Login Read(network.Login obj, ProtoReader reader) {
  if (obj == null) { obj = new network.Login(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LoginEdge obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LoginEdge)) ThrowUnexpectedSubtype(typeof(network.LoginEdge), obj.GetType());
  // playerID is the only field, under 1.
  if (obj.playerID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.playerID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LoginEdge Read(network.LoginEdge obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LoginEdge(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.playerID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LoginEdge.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LoginEdge.Result)) ThrowUnexpectedSubtype(typeof(network.LoginEdge.Result), obj.GetType());
  // LoginEdge.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.LoginEdge.Result Read(network.LoginEdge.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.LoginEdge.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.LoginResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.LoginResult)) ThrowUnexpectedSubtype(typeof(network.LoginResult), obj.GetType());
  // status, message and the nested player come first, at fields 1 to 3.
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.player != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.player, writer); Write(obj.player, writer); ProtoWriter.EndSubItem(t, writer); }
  // Numbering jumps from 3 to 5 and from 6 to 10; this writer emits only the numbers listed, plus
  // extension data.
  if (obj.didSignup) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.didSignup, writer); }
  if (obj.snsID != null && obj.snsID != "") { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(obj.snsID, writer); }
  // The notice strings at 10 to 12 and 14 are each left out when null or empty.
  if (obj.noticeText != null && obj.noticeText != "") { ProtoWriter.WriteFieldHeader(10, WireType.String, writer); ProtoWriter.WriteString(obj.noticeText, writer); }
  if (obj.noticeButtonURL != null && obj.noticeButtonURL != "") { ProtoWriter.WriteFieldHeader(11, WireType.String, writer); ProtoWriter.WriteString(obj.noticeButtonURL, writer); }
  if (obj.noticeButtonText != null && obj.noticeButtonText != "") { ProtoWriter.WriteFieldHeader(12, WireType.String, writer); ProtoWriter.WriteString(obj.noticeButtonText, writer); }
  // events is a repeated message under field 13, one header per element.
  foreach (var v in obj.events) { ProtoWriter.WriteFieldHeader(13, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.noticeImageURL != null && obj.noticeImageURL != "") { ProtoWriter.WriteFieldHeader(14, WireType.String, writer); ProtoWriter.WriteString(obj.noticeImageURL, writer); }
  // enableCoupon under field 15 is written only when true.
  if (obj.enableCoupon) { ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.enableCoupon, writer); }
  // edges use field 16, whose tag takes two bytes, 0x82 0x01, because only field numbers up to 15
  // fit in a one-byte tag.
  foreach (var v in obj.edges) { ProtoWriter.WriteFieldHeader(16, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  // mainEdgeID is field 17, with tag bytes 0x88 0x01 ahead of the 64-bit varint.
  if (obj.mainEdgeID != 0L) { ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.mainEdgeID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static void Write(network.Packet obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.Packet)) ThrowUnexpectedSubtype(typeof(network.Packet), obj.GetType());
  // type is always written, even at its zero value, unlike every optional field in this file;
  // Write(Packet.Type) checks it first.
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); Write(obj.type, writer);
  // id under field 2 is left out when 0.
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  // The message body is not a declared field. Utility.AppendValue stores it in extension data as
  // field 3, and it is written here after type and id.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.Packet Read(network.Packet obj, ProtoReader reader) {
  if (obj == null) { obj = new network.Packet(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // The enum is decoded by the Packet.Type overload of Read.
    case 1: obj.type = Read(obj.type, reader); break;
    case 2: obj.id = reader.ReadInt64(); break;
    // Field 3, the body, has no case here, so it goes to extension data, where Utility.Get<T>
    // finds it.
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.Packet.Type value, ProtoWriter writer) {
  // Enum.IsDefined rejects any value without a named member, so an out-of-range cast throws
  // through ThrowEnumException instead of being sent.
  if (!Enum.IsDefined(typeof(network.Packet.Type), value)) ProtoWriter.ThrowEnumException(writer, value);
  // The enum goes out as its int value in a varint.
  ProtoWriter.WriteInt32((int)value, writer);
 }
 private static void Write(network.SearchPlayerResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SearchPlayerResult)) ThrowUnexpectedSubtype(typeof(network.SearchPlayerResult), obj.GetType());
  // SearchPlayerResult has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SearchPlayerResult Read(network.SearchPlayerResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SearchPlayerResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SellItem obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SellItem)) ThrowUnexpectedSubtype(typeof(network.SellItem), obj.GetType());
  // SellItem writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SellItem Read(network.SellItem obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SellItem(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SellItem.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SellItem.Result)) ThrowUnexpectedSubtype(typeof(network.SellItem.Result), obj.GetType());
  // SellItem.Result passes through as extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SellItem.Result Read(network.SellItem.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SellItem.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SendCenterLabel obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SendCenterLabel)) ThrowUnexpectedSubtype(typeof(network.SendCenterLabel), obj.GetType());
  // text under field 1, left out when empty.
  if (obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.text, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SendCenterLabel Read(network.SendCenterLabel obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SendCenterLabel(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.text = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SetClanRole obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SetClanRole)) ThrowUnexpectedSubtype(typeof(network.SetClanRole), obj.GetType());
  // SetClanRole carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SetClanRole Read(network.SetClanRole obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SetClanRole(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SetClanRoleResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SetClanRoleResult)) ThrowUnexpectedSubtype(typeof(network.SetClanRoleResult), obj.GetType());
  // SetClanRoleResult has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SetClanRoleResult Read(network.SetClanRoleResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SetClanRoleResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SetMainEdge obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SetMainEdge)) ThrowUnexpectedSubtype(typeof(network.SetMainEdge), obj.GetType());
  // SetMainEdge writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SetMainEdge Read(network.SetMainEdge obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SetMainEdge(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SetMainEdge.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SetMainEdge.Result)) ThrowUnexpectedSubtype(typeof(network.SetMainEdge.Result), obj.GetType());
  // SetMainEdge.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SetMainEdge.Result Read(network.SetMainEdge.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SetMainEdge.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SetWillText obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SetWillText)) ThrowUnexpectedSubtype(typeof(network.SetWillText), obj.GetType());
  // SetWillText carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SetWillText Read(network.SetWillText obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SetWillText(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SetWillText.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SetWillText.Result)) ThrowUnexpectedSubtype(typeof(network.SetWillText.Result), obj.GetType());
  // SetWillText.Result passes through as extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SetWillText.Result Read(network.SetWillText.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SetWillText.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ShowEventPopup obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ShowEventPopup)) ThrowUnexpectedSubtype(typeof(network.ShowEventPopup), obj.GetType());
  // ShowEventPopup writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ShowEventPopup Read(network.ShowEventPopup obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ShowEventPopup(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ShowEventPopup.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ShowEventPopup.Result)) ThrowUnexpectedSubtype(typeof(network.ShowEventPopup.Result), obj.GetType());
  // ShowEventPopup.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ShowEventPopup.Result Read(network.ShowEventPopup.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ShowEventPopup.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ShowPocketMoneyPopup obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ShowPocketMoneyPopup)) ThrowUnexpectedSubtype(typeof(network.ShowPocketMoneyPopup), obj.GetType());
  // Four fields: a string ID at 1, type at 2, a 64-bit unitDataID at 3 and text at 4, each left
  // out at its default.
  if (obj.pocketMoneyID != null && obj.pocketMoneyID != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.pocketMoneyID, writer); }
  if (obj.type != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.type, writer); }
  if (obj.unitDataID != 0L) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.unitDataID, writer); }
  if (obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(obj.text, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ShowPocketMoneyPopup Read(network.ShowPocketMoneyPopup obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ShowPocketMoneyPopup(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.pocketMoneyID = reader.ReadString(); break;
    case 2: obj.type = reader.ReadInt32(); break;
    case 3: obj.unitDataID = reader.ReadInt64(); break;
    // text is field 4 and pocketMoneyID field 1; both are strings, so only the number tells them
    // apart.
    case 4: obj.text = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ShowProgress obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ShowProgress)) ThrowUnexpectedSubtype(typeof(network.ShowProgress), obj.GetType());
  // value is a float written as Fixed32, four little-endian bytes, under tag 0x0D, so 0.5 becomes
  // 0D 00 00 00 3F. The != 0f test also drops -0f, since -0f equals 0f.
  if (obj.value != 0f) { ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer); ProtoWriter.WriteSingle(obj.value, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ShowProgress Read(network.ShowProgress obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ShowProgress(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // ReadSingle reads the four Fixed32 bytes back into a float.
    case 1: obj.value = reader.ReadSingle(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ShowTutorial obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ShowTutorial)) ThrowUnexpectedSubtype(typeof(network.ShowTutorial), obj.GetType());
  // tutorial is the only field, under 1.
  if (obj.tutorial != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.tutorial, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ShowTutorial Read(network.ShowTutorial obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ShowTutorial(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.tutorial = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ShowTutorial.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ShowTutorial.Result)) ThrowUnexpectedSubtype(typeof(network.ShowTutorial.Result), obj.GetType());
  // tutorial 1 and status 2.
  if (obj.tutorial != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.tutorial, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ShowTutorial.Result Read(network.ShowTutorial.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ShowTutorial.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.tutorial = reader.ReadInt32(); break;
    case 2: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.Signaling obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.Signaling)) ThrowUnexpectedSubtype(typeof(network.Signaling), obj.GetType());
  // Signaling has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.Signaling Read(network.Signaling obj, ProtoReader reader) {
  if (obj == null) { obj = new network.Signaling(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.Signup obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.Signup)) ThrowUnexpectedSubtype(typeof(network.Signup), obj.GetType());
  // Signup writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.Signup Read(network.Signup obj, ProtoReader reader) {
  if (obj == null) { obj = new network.Signup(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SignupResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SignupResult)) ThrowUnexpectedSubtype(typeof(network.SignupResult), obj.GetType());
  // SignupResult passes through as extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SignupResult Read(network.SignupResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SignupResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.SpawnCollectingObject obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.SpawnCollectingObject)) ThrowUnexpectedSubtype(typeof(network.SpawnCollectingObject), obj.GetType());
  // unit is nested under field 1, left out when null.
  if (obj.unit != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.unit, writer); Write(obj.unit, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.SpawnCollectingObject Read(network.SpawnCollectingObject obj, ProtoReader reader) {
  if (obj == null) { obj = new network.SpawnCollectingObject(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // A received unit is merged into any unit already on obj.
    case 1: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.unit = Read(obj.unit, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.StartChat obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.StartChat)) ThrowUnexpectedSubtype(typeof(network.StartChat), obj.GetType());
  // StartChat carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.StartChat Read(network.StartChat obj, ProtoReader reader) {
  if (obj == null) { obj = new network.StartChat(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.StartChat.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.StartChat.Result)) ThrowUnexpectedSubtype(typeof(network.StartChat.Result), obj.GetType());
  // StartChat.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.StartChat.Result Read(network.StartChat.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.StartChat.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.StartGame obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.StartGame)) ThrowUnexpectedSubtype(typeof(network.StartGame), obj.GetType());
  // StartGame writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.StartGame Read(network.StartGame obj, ProtoReader reader) {
  if (obj == null) { obj = new network.StartGame(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TAchievement obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TAchievement)) ThrowUnexpectedSubtype(typeof(network.TAchievement), obj.GetType());
  // Four fields: 64-bit id and param1, a 32-bit state, then a string type at field 4.
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  if (obj.param1 != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.param1, writer); }
  if (obj.state != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.state, writer); }
  // type is a string here, while most type fields in this file are 32-bit varints.
  if (obj.type != null && obj.type != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(obj.type, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TAchievement Read(network.TAchievement obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TAchievement(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.id = reader.ReadInt64(); break;
    case 2: obj.param1 = reader.ReadInt64(); break;
    case 3: obj.state = reader.ReadInt32(); break;
    // This Read builds each element of GetAchievements.Result's list when that Read passes null.
    case 4: obj.type = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TakeRewardTile obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TakeRewardTile)) ThrowUnexpectedSubtype(typeof(network.TakeRewardTile), obj.GetType());
  // TakeRewardTile has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TakeRewardTile Read(network.TakeRewardTile obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TakeRewardTile(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TakeRewardTile.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TakeRewardTile.Result)) ThrowUnexpectedSubtype(typeof(network.TakeRewardTile.Result), obj.GetType());
  // TakeRewardTile.Result passes through as extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TakeRewardTile.Result Read(network.TakeRewardTile.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TakeRewardTile.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TBingo obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TBingo)) ThrowUnexpectedSubtype(typeof(network.TBingo), obj.GetType());
  // nextInitializationTimeAt is a 64-bit varint under field 1, left out when 0.
  if (obj.nextInitializationTimeAt != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.nextInitializationTimeAt, writer); }
  // Each repeated list is written one entry per field header, unpacked and in list order: numbers
  // [5, 12, 7] becomes 10 05 10 0C 10 07.
  foreach (var v in obj.numbers) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(v, writer); }
  // Each bool in opens takes two bytes, tag 0x18 and 00 or 01. false entries are still written
  // here, since list elements are not filtered.
  foreach (var v in obj.opens) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteBoolean(v, writer); }
  // rewards are 64-bit varints under field 4, one per element.
  foreach (var v in obj.rewards) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt64(v, writer); }
  foreach (var v in obj.rewardGrades) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(v, writer); }
  foreach (var v in obj.rewardCounts) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(v, writer); }
  // rewardGrades, rewardCounts and rewardDays follow at 5 to 7, with the same
  // one-header-per-element layout.
  foreach (var v in obj.rewardDays) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt32(v, writer); }
  // The final-reward scalars at 8 to 11 are each left out when 0.
  if (obj.finalReward != 0L) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.finalReward, writer); }
  if (obj.finalRewardGrade != 0) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.finalRewardGrade, writer); }
  if (obj.finalRewardCount != 0) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.finalRewardCount, writer); }
  if (obj.finalRewardDay != 0) { ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.finalRewardDay, writer); }
  // The two free-change flags at 12 and 13 are written only when true.
  if (obj.freeChangeFinalRewardItem) { ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.freeChangeFinalRewardItem, writer); }
  if (obj.freeChangeBingoBoard) { ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.freeChangeBingoBoard, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TBingo Read(network.TBingo obj, ProtoReader reader) {
  // The Add calls below need every list on the TBingo to be non-null.
  if (obj == null) { obj = new network.TBingo(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.nextInitializationTimeAt = reader.ReadInt64(); break;
    // numbers are read packed, as one length-delimited block of varints, or unpacked, as
    // consecutive field 2 entries. Either way values are appended, so a non-null obj keeps what
    // its list already held.
    case 2: if (reader.WireType == WireType.String) { SubItemToken t = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.numbers.Add(reader.ReadInt32()); ProtoReader.EndSubItem(t, reader); }
     else { int f = reader.FieldNumber; do obj.numbers.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(f)); } break;
    // opens uses the same two-way read as numbers, with each varint decoded as a bool.
    case 3: if (reader.WireType == WireType.String) { SubItemToken t = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.opens.Add(reader.ReadBoolean()); ProtoReader.EndSubItem(t, reader); }
     else { int f = reader.FieldNumber; do obj.opens.Add(reader.ReadBoolean()); while (reader.TryReadFieldHeader(f)); } break;
    // rewards accept both encodings and are read as 64-bit values.
    case 4: if (reader.WireType == WireType.String) { SubItemToken t = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.rewards.Add(reader.ReadInt64()); ProtoReader.EndSubItem(t, reader); }
     else { int f = reader.FieldNumber; do obj.rewards.Add(reader.ReadInt64()); while (reader.TryReadFieldHeader(f)); } break;
    // rewardGrades: same packed-or-unpacked handling, 32-bit.
    case 5: if (reader.WireType == WireType.String) { SubItemToken t = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.rewardGrades.Add(reader.ReadInt32()); ProtoReader.EndSubItem(t, reader); }
     else { int f = reader.FieldNumber; do obj.rewardGrades.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(f)); } break;
    // rewardCounts: same handling, 32-bit.
    case 6: if (reader.WireType == WireType.String) { SubItemToken t = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.rewardCounts.Add(reader.ReadInt32()); ProtoReader.EndSubItem(t, reader); }
     else { int f = reader.FieldNumber; do obj.rewardCounts.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(f)); } break;
    // rewardDays: same handling, 32-bit.
    case 7: if (reader.WireType == WireType.String) { SubItemToken t = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.rewardDays.Add(reader.ReadInt32()); ProtoReader.EndSubItem(t, reader); }
     else { int f = reader.FieldNumber; do obj.rewardDays.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(f)); } break;
    // The single final-reward values are plain assignments, so repeats keep the last one.
    case 8: obj.finalReward = reader.ReadInt64(); break;
    case 9: obj.finalRewardGrade = reader.ReadInt32(); break;
    case 10: obj.finalRewardCount = reader.ReadInt32(); break;
    case 11: obj.finalRewardDay = reader.ReadInt32(); break;
    case 12: obj.freeChangeFinalRewardItem = reader.ReadBoolean(); break;
    case 13: obj.freeChangeBingoBoard = reader.ReadBoolean(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TBuff obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TBuff)) ThrowUnexpectedSubtype(typeof(network.TBuff), obj.GetType());
  // TBuff has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TBuff Read(network.TBuff obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TBuff(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TChat obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TChat)) ThrowUnexpectedSubtype(typeof(network.TChat), obj.GetType());
  // id, lastMessage and lastMessageID come first at 1 to 3.
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  if (obj.lastMessage != null && obj.lastMessage != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.lastMessage, writer); }
  if (obj.lastMessageID != 0L) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.lastMessageID, writer); }
  // messages is a repeated message under field 4, one length-delimited entry per element.
  foreach (var v in obj.messages) { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.state != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.state, writer); }
  if (obj.type != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.type, writer); }
  // updatedAt is a 64-bit varint under 7, left out when 0.
  if (obj.updatedAt != 0L) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.updatedAt, writer); }
  // users is a repeated message under field 8, written after the scalar fields 5 to 7.
  foreach (var v in obj.users) { ProtoWriter.WriteFieldHeader(8, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TChat Read(network.TChat obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TChat(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.id = reader.ReadInt64(); break;
    case 2: obj.lastMessage = reader.ReadString(); break;
    case 3: obj.lastMessageID = reader.ReadInt64(); break;
    // Each field 4 entry becomes a fresh TChatMessage, appended to messages; the loop continues
    // while the next header is field 4.
    case 4: { int f = reader.FieldNumber; do { SubItemToken t = ProtoReader.StartSubItem(reader); obj.messages.Add(Read((network.TChatMessage)null, reader)); ProtoReader.EndSubItem(t, reader); } while (reader.TryReadFieldHeader(f)); } break;
    case 5: obj.state = reader.ReadInt32(); break;
    case 6: obj.type = reader.ReadInt32(); break;
    case 7: obj.updatedAt = reader.ReadInt64(); break;
    // users are read the same way, one fresh TChatUser per field 8 entry.
    case 8: { int f = reader.FieldNumber; do { SubItemToken t = ProtoReader.StartSubItem(reader); obj.users.Add(Read((network.TChatUser)null, reader)); ProtoReader.EndSubItem(t, reader); } while (reader.TryReadFieldHeader(f)); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TChatMessage obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TChatMessage)) ThrowUnexpectedSubtype(typeof(network.TChatMessage), obj.GetType());
  // color is an unsigned varint under field 1, as in the buy-colour requests.
  if (obj.color != 0u) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(obj.color, writer); }
  if (obj.createdAt != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.createdAt, writer); }
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  // imageURL, senderName and text are separate string fields at 4, 6 and 7.
  if (obj.imageURL != null && obj.imageURL != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(obj.imageURL, writer); }
  if (obj.senderID != 0L) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.senderID, writer); }
  if (obj.senderName != null && obj.senderName != "") { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(obj.senderName, writer); }
  if (obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(7, WireType.String, writer); ProtoWriter.WriteString(obj.text, writer); }
  // type under field 8 is a 32-bit varint, left out when 0.
  if (obj.type != 0) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.type, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TChatMessage Read(network.TChatMessage obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TChatMessage(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // ReadUInt32 keeps colours with the top bit set.
    case 1: obj.color = reader.ReadUInt32(); break;
    case 2: obj.createdAt = reader.ReadInt64(); break;
    case 3: obj.id = reader.ReadInt64(); break;
    case 4: obj.imageURL = reader.ReadString(); break;
    case 5: obj.senderID = reader.ReadInt64(); break;
    case 6: obj.senderName = reader.ReadString(); break;
    case 7: obj.text = reader.ReadString(); break;
    case 8: obj.type = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TChatUser obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TChatUser)) ThrowUnexpectedSubtype(typeof(network.TChatUser), obj.GetType());
  // deleted is written only when true, so a deleted flag of false costs no bytes.
  if (obj.deleted) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.deleted, writer); }
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  // readID is a 64-bit varint under field 4.
  if (obj.readID != 0L) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.readID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TChatUser Read(network.TChatUser obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TChatUser(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.deleted = reader.ReadBoolean(); break;
    case 2: obj.id = reader.ReadInt64(); break;
    case 3: obj.name = reader.ReadString(); break;
    case 4: obj.readID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TClan obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TClan)) ThrowUnexpectedSubtype(typeof(network.TClan), obj.GetType());
  // chatID, createdAt and desc lead at fields 1 to 3.
  if (obj.chatID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.chatID, writer); }
  if (obj.createdAt != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.createdAt, writer); }
  if (obj.desc != null && obj.desc != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); ProtoWriter.WriteString(obj.desc, writer); }
  if (obj.exp != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.exp, writer); }
  // features is a repeated message under field 5, one entry per element.
  foreach (var v in obj.features) { ProtoWriter.WriteFieldHeader(5, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.gameMoney != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.gameMoney, writer); }
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  if (obj.level != 0) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.level, writer); }
  if (obj.maxEXP != 0) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.maxEXP, writer); }
  if (obj.maxPlayers != 0) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.maxPlayers, writer); }
  // name at 11 and nameColor at 12; Utility.GetColorName wraps a name in a colour tag only when
  // its colour is not 0.
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(11, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  if (obj.nameColor != 0u) { ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer); ProtoWriter.WriteUInt32(obj.nameColor, writer); }
  if (obj.notice != null && obj.notice != "") { ProtoWriter.WriteFieldHeader(13, WireType.String, writer); ProtoWriter.WriteString(obj.notice, writer); }
  // players is a repeated message under field 14, whose one-byte tag is 0x72.
  foreach (var v in obj.players) { ProtoWriter.WriteFieldHeader(14, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.masterID != 0L) { ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.masterID, writer); }
  // masterID and subMasterID at 15 and 16; field 16 needs a two-byte tag.
  if (obj.subMasterID != 0L) { ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.subMasterID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TClan Read(network.TClan obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TClan(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.chatID = reader.ReadInt64(); break;
    case 2: obj.createdAt = reader.ReadInt64(); break;
    case 3: obj.desc = reader.ReadString(); break;
    case 4: obj.exp = reader.ReadInt32(); break;
    // Each field 5 entry becomes a fresh TClanFeature appended to features.
    case 5: { int f = reader.FieldNumber; do { SubItemToken t = ProtoReader.StartSubItem(reader); obj.features.Add(Read((network.TClanFeature)null, reader)); ProtoReader.EndSubItem(t, reader); } while (reader.TryReadFieldHeader(f)); } break;
    case 6: obj.gameMoney = reader.ReadInt32(); break;
    case 7: obj.id = reader.ReadInt64(); break;
    case 8: obj.level = reader.ReadInt32(); break;
    case 9: obj.maxEXP = reader.ReadInt32(); break;
    case 10: obj.maxPlayers = reader.ReadInt32(); break;
    case 11: obj.name = reader.ReadString(); break;
    case 12: obj.nameColor = reader.ReadUInt32(); break;
    case 13: obj.notice = reader.ReadString(); break;
    // Each field 14 entry becomes a fresh TPlayer appended to players.
    case 14: { int f = reader.FieldNumber; do { SubItemToken t = ProtoReader.StartSubItem(reader); obj.players.Add(Read((network.TPlayer)null, reader)); ProtoReader.EndSubItem(t, reader); } while (reader.TryReadFieldHeader(f)); } break;
    case 15: obj.masterID = reader.ReadInt64(); break;
    case 16: obj.subMasterID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TClanFeature obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TClanFeature)) ThrowUnexpectedSubtype(typeof(network.TClanFeature), obj.GetType());
  // Five fields: category, enabled (only when true), a 64-bit id, name and a 64-bit
  // nextAvailableAt.
  if (obj.category != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.category, writer); }
  if (obj.enabled) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.enabled, writer); }
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  if (obj.nextAvailableAt != 0L) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.nextAvailableAt, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TClanFeature Read(network.TClanFeature obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TClanFeature(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.category = reader.ReadInt32(); break;
    // enabled is set only when field 2 appears; absence leaves the constructor's value.
    case 2: obj.enabled = reader.ReadBoolean(); break;
    case 3: obj.id = reader.ReadInt64(); break;
    case 4: obj.name = reader.ReadString(); break;
    case 5: obj.nextAvailableAt = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TEdge obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TEdge)) ThrowUnexpectedSubtype(typeof(network.TEdge), obj.GetType());
  // name is field 1 and id field 2, so name comes first in the numbering.
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TEdge Read(network.TEdge obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TEdge(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.name = reader.ReadString(); break;
    case 2: obj.id = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.Test obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.Test)) ThrowUnexpectedSubtype(typeof(network.Test), obj.GetType());
  // Test has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.Test Read(network.Test obj, ProtoReader reader) {
  if (obj == null) { obj = new network.Test(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TEvent obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TEvent)) ThrowUnexpectedSubtype(typeof(network.TEvent), obj.GetType());
  // name at 1, two flags at 2 and 3 written only when true, and type at 4.
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  if (obj.showBadge) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.showBadge, writer); }
  if (obj.showInLobbyLeft) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.showInLobbyLeft, writer); }
  if (obj.type != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.type, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TEvent Read(network.TEvent obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TEvent(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.name = reader.ReadString(); break;
    // showBadge and showInLobbyLeft are read independently; either can be absent.
    case 2: obj.showBadge = reader.ReadBoolean(); break;
    case 3: obj.showInLobbyLeft = reader.ReadBoolean(); break;
    case 4: obj.type = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TField obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TField)) ThrowUnexpectedSubtype(typeof(network.TField), obj.GetType());
  // id is a 32-bit varint here and resID a 64-bit one.
  if (obj.id != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.id, writer); }
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  if (obj.resID != 0L) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.resID, writer); }
  if (obj.fileName != null && obj.fileName != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(obj.fileName, writer); }
  if (obj.flags != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.flags, writer); }
  // data is written whenever it is non-null, even if it is empty: a zero-length array gives header
  // 0x32 and length 0.
  if (obj.data != null) { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteBytes(obj.data, writer); }
  // objects is a repeated message under field 7, one entry per element.
  foreach (var v in obj.objects) { ProtoWriter.WriteFieldHeader(7, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(v, writer); Write(v, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.ownerPlayerID != 0L) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.ownerPlayerID, writer); }
  // introduction under field 9 is left out when empty.
  if (obj.introduction != null && obj.introduction != "") { ProtoWriter.WriteFieldHeader(9, WireType.String, writer); ProtoWriter.WriteString(obj.introduction, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static void Write(network.TMail obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TMail)) ThrowUnexpectedSubtype(typeof(network.TMail), obj.GetType());
  // TMail has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TMail Read(network.TMail obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TMail(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TMapObject obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TMapObject)) ThrowUnexpectedSubtype(typeof(network.TMapObject), obj.GetType());
  // height, name, trigger, width, x and y at 1 to 6; the int fields are left out at 0, so an
  // object at x 0, y 0 sends no position.
  if (obj.height != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.height, writer); }
  if (obj.name != null && obj.name != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.name, writer); }
  if (obj.trigger) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.trigger, writer); }
  if (obj.width != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.width, writer); }
  if (obj.x != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.x, writer); }
  if (obj.y != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.y, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TMapObject Read(network.TMapObject obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TMapObject(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.height = reader.ReadInt32(); break;
    case 2: obj.name = reader.ReadString(); break;
    // trigger is set only when field 3 appears.
    case 3: obj.trigger = reader.ReadBoolean(); break;
    case 4: obj.width = reader.ReadInt32(); break;
    case 5: obj.x = reader.ReadInt32(); break;
    case 6: obj.y = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.Toast obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.Toast)) ThrowUnexpectedSubtype(typeof(network.Toast), obj.GetType());
  // Toast writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.Toast Read(network.Toast obj, ProtoReader reader) {
  if (obj == null) { obj = new network.Toast(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ToggleClanPush obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ToggleClanPush)) ThrowUnexpectedSubtype(typeof(network.ToggleClanPush), obj.GetType());
  // pushEnabled is written only when true, so turning push off sends an empty message.
  if (obj.pushEnabled) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.pushEnabled, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ToggleClanPush Read(network.ToggleClanPush obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ToggleClanPush(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.pushEnabled = reader.ReadBoolean(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ToggleClanPush.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ToggleClanPush.Result)) ThrowUnexpectedSubtype(typeof(network.ToggleClanPush.Result), obj.GetType());
  // ToggleClanPush.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ToggleClanPush.Result Read(network.ToggleClanPush.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ToggleClanPush.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ToggleClanSubMaster obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ToggleClanSubMaster)) ThrowUnexpectedSubtype(typeof(network.ToggleClanSubMaster), obj.GetType());
  // ToggleClanSubMaster carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ToggleClanSubMaster Read(network.ToggleClanSubMaster obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ToggleClanSubMaster(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ToggleClanSubMaster.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ToggleClanSubMaster.Result)) ThrowUnexpectedSubtype(typeof(network.ToggleClanSubMaster.Result), obj.GetType());
  // Its result passes through as extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ToggleClanSubMaster.Result Read(network.ToggleClanSubMaster.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ToggleClanSubMaster.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ToggleFarmSecret obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ToggleFarmSecret)) ThrowUnexpectedSubtype(typeof(network.ToggleFarmSecret), obj.GetType());
  // ToggleFarmSecret has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ToggleFarmSecret Read(network.ToggleFarmSecret obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ToggleFarmSecret(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ToggleFarmSecret.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ToggleFarmSecret.Result)) ThrowUnexpectedSubtype(typeof(network.ToggleFarmSecret.Result), obj.GetType());
  // ToggleFarmSecret.Result writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ToggleFarmSecret.Result Read(network.ToggleFarmSecret.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ToggleFarmSecret.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ToggleFollowing obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ToggleFollowing)) ThrowUnexpectedSubtype(typeof(network.ToggleFollowing), obj.GetType());
  // ToggleFollowing carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ToggleFollowing Read(network.ToggleFollowing obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ToggleFollowing(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.ToggleFollowing.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.ToggleFollowing.Result)) ThrowUnexpectedSubtype(typeof(network.ToggleFollowing.Result), obj.GetType());
  // ToggleFollowing.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.ToggleFollowing.Result Read(network.ToggleFollowing.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.ToggleFollowing.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TogglePush obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TogglePush)) ThrowUnexpectedSubtype(typeof(network.TogglePush), obj.GetType());
  // TogglePush writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TogglePush Read(network.TogglePush obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TogglePush(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TogglePush.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TogglePush.Result)) ThrowUnexpectedSubtype(typeof(network.TogglePush.Result), obj.GetType());
  // TogglePush.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TogglePush.Result Read(network.TogglePush.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TogglePush.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TouchCollectingObject obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TouchCollectingObject)) ThrowUnexpectedSubtype(typeof(network.TouchCollectingObject), obj.GetType());
  // TouchCollectingObject carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TouchCollectingObject Read(network.TouchCollectingObject obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TouchCollectingObject(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TouchCollectingObject.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TouchCollectingObject.Result)) ThrowUnexpectedSubtype(typeof(network.TouchCollectingObject.Result), obj.GetType());
  // TouchCollectingObject.Result passes through as extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TouchCollectingObject.Result Read(network.TouchCollectingObject.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TouchCollectingObject.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TPetStat obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TPetStat)) ThrowUnexpectedSubtype(typeof(network.TPetStat), obj.GetType());
  // type, grade and job at 1 to 3, each a 32-bit varint left out when 0.
  if (obj.type != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.type, writer); }
  if (obj.grade != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.grade, writer); }
  if (obj.job != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.job, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TPetStat Read(network.TPetStat obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TPetStat(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.type = reader.ReadInt32(); break;
    case 2: obj.grade = reader.ReadInt32(); break;
    case 3: obj.job = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TPlayer obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TPlayer)) ThrowUnexpectedSubtype(typeof(network.TPlayer), obj.GetType());
  // details, friend and game are nested messages at 1 to 3, each written by the overload for its
  // type and left out when null.
  if (obj.details != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.details, writer); Write(obj.details, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.friend != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.friend, writer); Write(obj.friend, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.game != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.game, writer); Write(obj.game, writer); ProtoWriter.EndSubItem(t, writer); }
  // id is a 64-bit varint under field 4, between the nested parts.
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  // The @ prefix only lets the C# keywords private and public serve as field names; on the wire
  // they are fields 5 and 6. Utility's name helpers read p.@public.
  if (obj.@private != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.@private, writer); Write(obj.@private, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.@public != null) { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.@public, writer); Write(obj.@public, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TPlayer Read(network.TPlayer obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TPlayer(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // Each nested part is read within its length prefix and merged into the part already on obj,
    // if there is one.
    case 1: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.details = Read(obj.details, reader); ProtoReader.EndSubItem(t, reader); } break;
    case 2: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.friend = Read(obj.friend, reader); ProtoReader.EndSubItem(t, reader); } break;
    case 3: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.game = Read(obj.game, reader); ProtoReader.EndSubItem(t, reader); } break;
    case 4: obj.id = reader.ReadInt64(); break;
    case 5: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.@private = Read(obj.@private, reader); ProtoReader.EndSubItem(t, reader); } break;
    case 6: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.@public = Read(obj.@public, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TPlayerClan obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TPlayerClan)) ThrowUnexpectedSubtype(typeof(network.TPlayerClan), obj.GetType());
  // TPlayerClan has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TPlayerClan Read(network.TPlayerClan obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TPlayerClan(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TPlayerDetails obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TPlayerDetails)) ThrowUnexpectedSubtype(typeof(network.TPlayerDetails), obj.GetType());
  // Five 32-bit varints: the clan monthly and weekly ranks, monthlyRank, weekFame and weeklyRank.
  // A rank of 0 is not sent, so Utility.GetRankString shows such a rank as "-".
  if (obj.clanMonthlyRank != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.clanMonthlyRank, writer); }
  if (obj.clanWeeklyRank != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.clanWeeklyRank, writer); }
  if (obj.monthlyRank != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.monthlyRank, writer); }
  if (obj.weekFame != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.weekFame, writer); }
  if (obj.weeklyRank != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.weeklyRank, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TPlayerDetails Read(network.TPlayerDetails obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TPlayerDetails(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.clanMonthlyRank = reader.ReadInt32(); break;
    case 2: obj.clanWeeklyRank = reader.ReadInt32(); break;
    case 3: obj.monthlyRank = reader.ReadInt32(); break;
    case 4: obj.weekFame = reader.ReadInt32(); break;
    case 5: obj.weeklyRank = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TPlayerFriend obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TPlayerFriend)) ThrowUnexpectedSubtype(typeof(network.TPlayerFriend), obj.GetType());
  // bothFriend is written only when true; statusText is left out when empty.
  if (obj.bothFriend) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.bothFriend, writer); }
  if (obj.statusText != null && obj.statusText != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.statusText, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TPlayerFriend Read(network.TPlayerFriend obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TPlayerFriend(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.bothFriend = reader.ReadBoolean(); break;
    case 2: obj.statusText = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TPlayerGame obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TPlayerGame)) ThrowUnexpectedSubtype(typeof(network.TPlayerGame), obj.GetType());
  // dead is written only when true; extPoints, kills and slot are left out at 0.
  if (obj.dead) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.dead, writer); }
  if (obj.extPoints != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.extPoints, writer); }
  if (obj.kills != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.kills, writer); }
  if (obj.slot != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.slot, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TPlayerGame Read(network.TPlayerGame obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TPlayerGame(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.dead = reader.ReadBoolean(); break;
    case 2: obj.extPoints = reader.ReadInt32(); break;
    case 3: obj.kills = reader.ReadInt32(); break;
    case 4: obj.slot = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 /// <summary>
 /// Seven 32-bit varints at 1 to 7, read in whatever order they arrive.
 /// </summary>
 private static network.TVoiceInfoData Read(network.TVoiceInfoData obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TVoiceInfoData(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.voiceID = reader.ReadInt32(); break;
    case 2: obj.samplingRate = reader.ReadInt32(); break;
    case 3: obj.channels = reader.ReadInt32(); break;
    case 4: obj.frameDurationUs = reader.ReadInt32(); break;
    case 5: obj.bitrate = reader.ReadInt32(); break;
    case 6: obj.userData = reader.ReadInt32(); break;
    // eventNumber is field 7; a higher field number goes to extension data.
    case 7: obj.eventNumber = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.TVoiceRemove obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.TVoiceRemove)) ThrowUnexpectedSubtype(typeof(network.TVoiceRemove), obj.GetType());
  // TVoiceRemove has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.TVoiceRemove Read(network.TVoiceRemove obj, ProtoReader reader) {
  if (obj == null) { obj = new network.TVoiceRemove(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UnitAttacked obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UnitAttacked)) ThrowUnexpectedSubtype(typeof(network.UnitAttacked), obj.GetType());
  // damage is a varint, and posX and posY are Fixed32 floats under tags 0x15 and 0x1D, four bytes
  // each.
  if (obj.damage != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.damage, writer); }
  if (obj.posX != 0f) { ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer); ProtoWriter.WriteSingle(obj.posX, writer); }
  if (obj.posY != 0f) { ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer); ProtoWriter.WriteSingle(obj.posY, writer); }
  // skillID and targetID are 64-bit varints at 4 and 5.
  if (obj.skillID != 0L) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.skillID, writer); }
  if (obj.targetID != 0L) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.targetID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UnitAttacked Read(network.UnitAttacked obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UnitAttacked(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.damage = reader.ReadInt32(); break;
    // ReadSingle matches the Fixed32 encoding used by the writer.
    case 2: obj.posX = reader.ReadSingle(); break;
    case 3: obj.posY = reader.ReadSingle(); break;
    case 4: obj.skillID = reader.ReadInt64(); break;
    case 5: obj.targetID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UnitJoined obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UnitJoined)) ThrowUnexpectedSubtype(typeof(network.UnitJoined), obj.GetType());
  // unit is nested under field 1.
  if (obj.unit != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.unit, writer); Write(obj.unit, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UnitJoined Read(network.UnitJoined obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UnitJoined(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // An existing unit on obj is merged into.
    case 1: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.unit = Read(obj.unit, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UnitLeft obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UnitLeft)) ThrowUnexpectedSubtype(typeof(network.UnitLeft), obj.GetType());
  // unitID is the only field, a 64-bit varint under 1.
  if (obj.unitID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.unitID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UnitLeft Read(network.UnitLeft obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UnitLeft(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.unitID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UnitMove obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UnitMove)) ThrowUnexpectedSubtype(typeof(network.UnitMove), obj.GetType());
  // args is a list of 64-bit values written unpacked, one field 1 header each; [1, 2] gives 08 01
  // 08 02.
  foreach (var v in obj.args) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(v, writer); }
  if (obj.command != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.command, writer); }
  // fixPosition under 3 is written only when true.
  if (obj.fixPosition) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.fixPosition, writer); }
  if (obj.timestamp != 0L) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.timestamp, writer); }
  // unit is nested under 5, left out when null.
  if (obj.unit != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.unit, writer); Write(obj.unit, writer); ProtoWriter.EndSubItem(t, writer); }
  // velX and velY are Fixed32 floats at 6 and 7; a zero velocity is not sent.
  if (obj.velX != 0f) { ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer); ProtoWriter.WriteSingle(obj.velX, writer); }
  if (obj.velY != 0f) { ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer); ProtoWriter.WriteSingle(obj.velY, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UnitMove Read(network.UnitMove obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UnitMove(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // args is read packed or unpacked and appended, so reading into a non-null UnitMove adds to
    // its existing list.
    case 1: if (reader.WireType == WireType.String) { SubItemToken t = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.args.Add(reader.ReadInt64()); ProtoReader.EndSubItem(t, reader); }
     else { int f = reader.FieldNumber; do obj.args.Add(reader.ReadInt64()); while (reader.TryReadFieldHeader(f)); } break;
    case 2: obj.command = reader.ReadInt32(); break;
    case 3: obj.fixPosition = reader.ReadBoolean(); break;
    case 4: obj.timestamp = reader.ReadInt64(); break;
    // The nested unit is merged into any unit already on obj.
    case 5: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.unit = Read(obj.unit, reader); ProtoReader.EndSubItem(t, reader); } break;
    case 6: obj.velX = reader.ReadSingle(); break;
    case 7: obj.velY = reader.ReadSingle(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UnitTouched obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UnitTouched)) ThrowUnexpectedSubtype(typeof(network.UnitTouched), obj.GetType());
  // posX and posY are Fixed32 at 1 and 2, and targetID is a 64-bit varint at 3.
  if (obj.posX != 0f) { ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer); ProtoWriter.WriteSingle(obj.posX, writer); }
  if (obj.posY != 0f) { ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer); ProtoWriter.WriteSingle(obj.posY, writer); }
  if (obj.targetID != 0L) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.targetID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UnitTouched Read(network.UnitTouched obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UnitTouched(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.posX = reader.ReadSingle(); break;
    case 2: obj.posY = reader.ReadSingle(); break;
    case 3: obj.targetID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UnitUntouched obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UnitUntouched)) ThrowUnexpectedSubtype(typeof(network.UnitUntouched), obj.GetType());
  // targetID is the only field.
  if (obj.targetID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.targetID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UnitUntouched Read(network.UnitUntouched obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UnitUntouched(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.targetID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UnitUpdated obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UnitUpdated)) ThrowUnexpectedSubtype(typeof(network.UnitUpdated), obj.GetType());
  // fixPosition at 1 only when true, unit nested at 2.
  if (obj.fixPosition) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.fixPosition, writer); }
  if (obj.unit != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.unit, writer); Write(obj.unit, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UnitUpdated Read(network.UnitUpdated obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UnitUpdated(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.fixPosition = reader.ReadBoolean(); break;
    // The unit sub-message is bounded by its length prefix.
    case 2: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.unit = Read(obj.unit, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UpdateFarmGuestbook obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UpdateFarmGuestbook)) ThrowUnexpectedSubtype(typeof(network.UpdateFarmGuestbook), obj.GetType());
  // id is a 64-bit varint at 1 and text a string at 2.
  if (obj.id != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.id, writer); }
  if (obj.text != null && obj.text != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.text, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UpdateFarmGuestbook Read(network.UpdateFarmGuestbook obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UpdateFarmGuestbook(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.id = reader.ReadInt64(); break;
    case 2: obj.text = reader.ReadString(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UpdateFarmGuestbook.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UpdateFarmGuestbook.Result)) ThrowUnexpectedSubtype(typeof(network.UpdateFarmGuestbook.Result), obj.GetType());
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  // guestbook is nested under field 3, after status and message.
  if (obj.guestbook != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.guestbook, writer); Write(obj.guestbook, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UpdateFarmGuestbook.Result Read(network.UpdateFarmGuestbook.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UpdateFarmGuestbook.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    case 2: obj.message = reader.ReadString(); break;
    // A received guestbook is merged into any guestbook already on obj.
    case 3: { SubItemToken t = ProtoReader.StartSubItem(reader); obj.guestbook = Read(obj.guestbook, reader); ProtoReader.EndSubItem(t, reader); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UpdatePlayer obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UpdatePlayer)) ThrowUnexpectedSubtype(typeof(network.UpdatePlayer), obj.GetType());
  // UpdatePlayer has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UpdatePlayer Read(network.UpdatePlayer obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UpdatePlayer(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UpdatePushToken obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UpdatePushToken)) ThrowUnexpectedSubtype(typeof(network.UpdatePushToken), obj.GetType());
  // UpdatePushToken writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UpdatePushToken Read(network.UpdatePushToken obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UpdatePushToken(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UpgradeItem obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UpgradeItem)) ThrowUnexpectedSubtype(typeof(network.UpgradeItem), obj.GetType());
  // UpgradeItem carries no named field.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UpgradeItem Read(network.UpgradeItem obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UpgradeItem(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UpgradeItem.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UpgradeItem.Result)) ThrowUnexpectedSubtype(typeof(network.UpgradeItem.Result), obj.GetType());
  // UpgradeItem.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UpgradeItem.Result Read(network.UpgradeItem.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UpgradeItem.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UseCoupon obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UseCoupon)) ThrowUnexpectedSubtype(typeof(network.UseCoupon), obj.GetType());
  // UseCoupon writes only extension data.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UseCoupon Read(network.UseCoupon obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UseCoupon(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UseCoupon.Result obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UseCoupon.Result)) ThrowUnexpectedSubtype(typeof(network.UseCoupon.Result), obj.GetType());
  // UseCoupon.Result has no known fields.
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UseCoupon.Result Read(network.UseCoupon.Result obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UseCoupon.Result(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UseItem obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UseItem)) ThrowUnexpectedSubtype(typeof(network.UseItem), obj.GetType());
  // itemID is a 64-bit varint under 1, left out when 0.
  if (obj.itemID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.itemID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UseItem Read(network.UseItem obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UseItem(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.itemID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UseItemResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UseItemResult)) ThrowUnexpectedSubtype(typeof(network.UseItemResult), obj.GetType());
  // message at 1 and status at 2.
  if (obj.message != null && obj.message != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(obj.message, writer); }
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UseItemResult Read(network.UseItemResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UseItemResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.message = reader.ReadString(); break;
    case 2: obj.status = reader.ReadInt32(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UseSkill obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UseSkill)) ThrowUnexpectedSubtype(typeof(network.UseSkill), obj.GetType());
  // posX and posY are Fixed32 at 1 and 2; skillID and targetID are 64-bit varints at 3 and 4.
  if (obj.posX != 0f) { ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer); ProtoWriter.WriteSingle(obj.posX, writer); }
  if (obj.posY != 0f) { ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer); ProtoWriter.WriteSingle(obj.posY, writer); }
  if (obj.skillID != 0L) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.skillID, writer); }
  if (obj.targetID != 0L) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.targetID, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UseSkill Read(network.UseSkill obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UseSkill(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    // ReadSingle reads the four Fixed32 bytes of each position.
    case 1: obj.posX = reader.ReadSingle(); break;
    case 2: obj.posY = reader.ReadSingle(); break;
    case 3: obj.skillID = reader.ReadInt64(); break;
    case 4: obj.targetID = reader.ReadInt64(); break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.UseSkillResult obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.UseSkillResult)) ThrowUnexpectedSubtype(typeof(network.UseSkillResult), obj.GetType());
  if (obj.status != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(obj.status, writer); }
  // visibleSkills is written unpacked, one field 2 varint per entry; an empty list writes nothing.
  foreach (var v in obj.visibleSkills) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(v, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
 private static network.UseSkillResult Read(network.UseSkillResult obj, ProtoReader reader) {
  if (obj == null) { obj = new network.UseSkillResult(); ProtoReader.NoteObject(obj, reader); }
  int field;
  while ((field = reader.ReadFieldHeader()) > 0) {
   switch (field) {
    case 1: obj.status = reader.ReadInt32(); break;
    // visibleSkills is read packed or unpacked and appended to the list already on obj.
    case 2: if (reader.WireType == WireType.String) { SubItemToken t = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.visibleSkills.Add(reader.ReadInt64()); ProtoReader.EndSubItem(t, reader); }
     else { int f = reader.FieldNumber; do obj.visibleSkills.Add(reader.ReadInt64()); while (reader.TryReadFieldHeader(f)); } break;
    default: reader.AppendExtensionData(obj); break;
   }
  }
  return obj;
 }
 private static void Write(network.VoiceEvent obj, ProtoWriter writer) {
  if (obj.GetType() != typeof(network.VoiceEvent)) ThrowUnexpectedSubtype(typeof(network.VoiceEvent), obj.GetType());
  // playerID and targetPlayerID are 64-bit varints at 1 and 2; echo at 3 is written only when
  // true.
  if (obj.playerID != 0L) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.playerID, writer); }
  if (obj.targetPlayerID != 0L) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(obj.targetPlayerID, writer); }
  if (obj.echo) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteBoolean(obj.echo, writer); }
  // The nested parts start at field 10, leaving 4 to 9 unused in this writer; each is written only
  // when non-null.
  if (obj.info != null) { ProtoWriter.WriteFieldHeader(10, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.info, writer); Write(obj.info, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.remove != null) { ProtoWriter.WriteFieldHeader(11, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.remove, writer); Write(obj.remove, writer); ProtoWriter.EndSubItem(t, writer); }
  if (obj.frame != null) { ProtoWriter.WriteFieldHeader(12, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.frame, writer); Write(obj.frame, writer); ProtoWriter.EndSubItem(t, writer); }
  // Field 13 is the last nested part, written with tag 0x6A and its own length prefix.
  if (obj.debugEchoRemoveMyVoices != null) { ProtoWriter.WriteFieldHeader(13, WireType.String, writer); SubItemToken t = ProtoWriter.StartSubItem(obj.debugEchoRemoveMyVoices, writer); Write(obj.debugEchoRemoveMyVoices, writer); ProtoWriter.EndSubItem(t, writer); }
  ProtoWriter.AppendExtensionData(obj, writer);
 }
}
