/*
 * Converts a set of voice, matchmaking-wait and welcome messages to and from protocol buffer wire
 * format through protobuf-net's ProtoReader and ProtoWriter. Each Write overload first rejects any
 * runtime subtype. It then emits each field that holds a non-default value under its tag number,
 * with nested messages written as length-delimited sub-items through the overload for their static
 * type, and finishes with the object's extension data. Each Read overload loops over field headers
 * until ReadFieldHeader returns zero. It creates the target object lazily on the first field if
 * the caller passed null, dispatches on the tag, and routes unmatched tags into extension data.
 * Overloads are picked by static parameter type, so a nested call such as Read(obj.frame, reader)
 * lands on the reader for that field's type.
 */
using System;
using System.Collections.Generic;

public sealed partial class NetworkSerializer : ProtoBuf.Meta.TypeModel {
/// <summary>
/// Decodes a VoiceEvent, merging into obj when the caller supplies one. Tags 1 and 2 are int64 ids
/// and tag 3 is a boolean. Tags 10 to 13 are nested messages, each read through its own overload
/// between StartSubItem and EndSubItem. For example, a payload carrying tag 1 then tag 12 creates
/// the instance on tag 1, sets playerID, then reads frame and continues until the header read
/// returns zero.
/// </summary>
private static network.VoiceEvent Read(network.VoiceEvent obj,ProtoBuf.ProtoReader reader) { int field;
while ((field=reader.ReadFieldHeader())>0) { if (field!=1) {} else { if (obj==null) { network.VoiceEvent created=new network.VoiceEvent();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.playerID = reader.ReadInt64();continue; } if (field!=2) {} else { if (obj==null) { network.VoiceEvent created=new network.VoiceEvent();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.targetPlayerID = reader.ReadInt64();continue; } if (field!=3) {} else { if (obj==null) { network.VoiceEvent created=new network.VoiceEvent();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.echo = reader.ReadBoolean();continue; } if (field!=10) {} else { if (obj==null) { network.VoiceEvent created=new network.VoiceEvent();
// The current obj.info is passed in so the nested reader can merge into an existing value rather
// than replace it. The token from StartSubItem bounds the nested read to that sub-message's
// length, and EndSubItem must be called with the same token before the outer loop reads its next
// header.
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } ProtoBuf.SubItemToken token=ProtoBuf.ProtoReader.StartSubItem(reader); network.TVoiceInfo result=Read(obj.info,reader);
// A null result from the nested read leaves the existing field value untouched, so only a decoded
// object ever overwrites info.
ProtoBuf.ProtoReader.EndSubItem(token,reader); if (result!=null) { obj.info = result; } else {}continue; } if (field!=11) {} else { if (obj==null) { network.VoiceEvent created=new network.VoiceEvent();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } ProtoBuf.SubItemToken token=ProtoBuf.ProtoReader.StartSubItem(reader); network.TVoiceRemove result=Read(obj.@remove,reader);
ProtoBuf.ProtoReader.EndSubItem(token,reader); if (result!=null) { obj.@remove = result; } else {}continue; } if (field!=12) {} else { if (obj==null) { network.VoiceEvent created=new network.VoiceEvent();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } ProtoBuf.SubItemToken token=ProtoBuf.ProtoReader.StartSubItem(reader); network.TVoiceFrame result=Read(obj.frame,reader);
ProtoBuf.ProtoReader.EndSubItem(token,reader); if (result!=null) { obj.frame = result; } else {}continue; } if (field!=13) {} else { if (obj==null) { network.VoiceEvent created=new network.VoiceEvent();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } ProtoBuf.SubItemToken token=ProtoBuf.ProtoReader.StartSubItem(reader);
// Any tag not matched above, such as 4 or 14, falls through to here. AppendExtensionData consumes
// the field's payload into the object's extension storage, so the loop can advance past it and the
// data can be written out again later.
network.TVoiceDebugEchoRemoveMyVoices result=Read(obj.debugEchoRemoveMyVoices,reader);ProtoBuf.ProtoReader.EndSubItem(token,reader); if (result!=null) { obj.debugEchoRemoveMyVoices = result; } else {}continue; } if (obj==null) { network.VoiceEvent created=new network.VoiceEvent();
// When the payload had no fields at all and the caller passed null, a fresh default VoiceEvent is
// still created and returned, so this method never returns null in that case.
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } reader.AppendExtensionData(obj); } if (obj==null) { network.VoiceEvent created=new network.VoiceEvent();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } return obj; }
/// <summary>
/// Encodes VoiceJoinRoom, throwing for any subclass because the layout below covers only this exact
/// type. Zero values are skipped. For roomID=5 and playerID=0, only the tag-1 varint header (field
/// 1, wire type 0, encoded as byte 8) and the varint 5 are written. A reader then leaves playerID
/// at whatever the target already held.
/// </summary>
private static void Write(network.VoiceJoinRoom obj,ProtoBuf.ProtoWriter writer) { if (obj.GetType()!=typeof(network.VoiceJoinRoom)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.VoiceJoinRoom),obj.GetType()); } { var value=obj.roomID;
if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); } else {} }
{ var value=obj.playerID; if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); }
else {} } ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer); }
/// <summary>
/// Decodes VoiceJoinRoom: tag 1 goes to roomID and tag 2 to playerID, both as int64. Any other tag
/// is kept as extension data, and an empty payload still yields a new instance.
/// </summary>
private static network.VoiceJoinRoom Read(network.VoiceJoinRoom obj,ProtoBuf.ProtoReader reader) { int field;
while ((field=reader.ReadFieldHeader())>0) { if (field!=1) {} else { if (obj==null) { network.VoiceJoinRoom created=new network.VoiceJoinRoom();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.roomID = reader.ReadInt64();continue; } if (field!=2) {} else { if (obj==null) { network.VoiceJoinRoom created=new network.VoiceJoinRoom();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.playerID = reader.ReadInt64();continue; } if (obj==null) { network.VoiceJoinRoom created=new network.VoiceJoinRoom();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } reader.AppendExtensionData(obj); } if (obj==null) { network.VoiceJoinRoom created=new network.VoiceJoinRoom();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } return obj; }
/// <summary>
/// Encodes VoiceJoinRoom.Result with status at tag 1, message at tag 2 and roomID at tag 3. The
/// message is written only when it is neither null nor empty, so null and "" both produce no tag-2
/// bytes and cannot be told apart after a round trip.
/// </summary>
private static void Write(network.VoiceJoinRoom.Result obj,ProtoBuf.ProtoWriter writer) { if (obj.GetType()!=typeof(network.VoiceJoinRoom.Result)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.VoiceJoinRoom.Result),obj.GetType()); } { var value=obj.status;
if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); } else {} }
{ var value=obj.message; if (value!=null) { if (value!="") { ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String,writer); ProtoBuf.ProtoWriter.WriteString(value,writer); }
else {} } else {} } { var value=obj.roomID; if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); }
else {} } ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer); }
/// <summary>
/// Decodes VoiceJoinRoom.Result: tag 1 is an int32 status, tag 2 a string message and tag 3 an
/// int64 roomID. Unmatched tags go into extension data.
/// </summary>
private static network.VoiceJoinRoom.Result Read(network.VoiceJoinRoom.Result obj,ProtoBuf.ProtoReader reader) { int field;
while ((field=reader.ReadFieldHeader())>0) { if (field!=1) {} else { if (obj==null) { network.VoiceJoinRoom.Result created=new network.VoiceJoinRoom.Result();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.status = reader.ReadInt32();continue; } if (field!=2) {} else { if (obj==null) { network.VoiceJoinRoom.Result created=new network.VoiceJoinRoom.Result();
// The decoded string is assigned only when it is non-null. A null read therefore keeps whatever
// message the target object already had.
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } string text=reader.ReadString();
if (text!=null) { obj.message = text; } else {}continue; } if (field!=3) {} else { if (obj==null) { network.VoiceJoinRoom.Result created=new network.VoiceJoinRoom.Result();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.roomID = reader.ReadInt64();continue; } if (obj==null) { network.VoiceJoinRoom.Result created=new network.VoiceJoinRoom.Result();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } reader.AppendExtensionData(obj); } if (obj==null) { network.VoiceJoinRoom.Result created=new network.VoiceJoinRoom.Result();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } return obj; }
/// <summary>
/// VoiceLeaveRoom has no declared fields, so after the subtype check its encoding consists only of
/// whatever extension data it carries. With none, it produces an empty message body.
/// </summary>
private static void Write(network.VoiceLeaveRoom obj,ProtoBuf.ProtoWriter writer) { if (obj.GetType()!=typeof(network.VoiceLeaveRoom)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.VoiceLeaveRoom),obj.GetType()); } ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer); }
/// <summary>
/// With no known tags, every field present is consumed into extension data. The object is created
/// on the first such field, or after the loop if the payload was empty.
/// </summary>
private static network.VoiceLeaveRoom Read(network.VoiceLeaveRoom obj,ProtoBuf.ProtoReader reader) { int field; while ((field=reader.ReadFieldHeader())>0) {
if (obj==null) { network.VoiceLeaveRoom created=new network.VoiceLeaveRoom(); ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } reader.AppendExtensionData(obj); }
if (obj==null) { network.VoiceLeaveRoom created=new network.VoiceLeaveRoom(); ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } return obj; }
/// <summary>
/// Encodes VoicePlayerJoined. A non-null player is written under tag 1 as a length-delimited
/// sub-item (wire type String) produced by the Write overload for player's type. A null player
/// writes nothing for tag 1.
/// </summary>
private static void Write(network.VoicePlayerJoined obj,ProtoBuf.ProtoWriter writer) { if (obj.GetType()!=typeof(network.VoicePlayerJoined)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.VoicePlayerJoined),obj.GetType()); } { var value=obj.player; if (value!=null) {
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String,writer); ProtoBuf.SubItemToken token=ProtoBuf.ProtoWriter.StartSubItem(value,writer);
Write(value,writer); ProtoBuf.ProtoWriter.EndSubItem(token,writer); } else {} } ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer); }
/// <summary>
/// Decodes VoicePlayerJoined. Tag 1 is read as a nested TPlayer that merges into the existing
/// player value, and it replaces that value only when the nested read returns non-null.
/// </summary>
private static network.VoicePlayerJoined Read(network.VoicePlayerJoined obj,ProtoBuf.ProtoReader reader) { int field;
while ((field=reader.ReadFieldHeader())>0) { if (field!=1) {} else { if (obj==null) { network.VoicePlayerJoined created=new network.VoicePlayerJoined();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } ProtoBuf.SubItemToken token=ProtoBuf.ProtoReader.StartSubItem(reader);
network.TPlayer result=Read(obj.player,reader);ProtoBuf.ProtoReader.EndSubItem(token,reader); if (result!=null) { obj.player = result; } else {}continue; } if (obj==null) { network.VoicePlayerJoined created=new network.VoicePlayerJoined();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } reader.AppendExtensionData(obj); } if (obj==null) { network.VoicePlayerJoined created=new network.VoicePlayerJoined();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } return obj; }
/// <summary>
/// Encodes VoicePlayerLeft as a single int64 playerID under tag 1, omitted when zero, followed by
/// extension data.
/// </summary>
private static void Write(network.VoicePlayerLeft obj,ProtoBuf.ProtoWriter writer) { if (obj.GetType()!=typeof(network.VoicePlayerLeft)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.VoicePlayerLeft),obj.GetType()); } { var value=obj.playerID;
if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); } else {} }
ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer); }
/// <summary>
/// Decodes VoicePlayerLeft: tag 1 sets playerID. Any other tag is preserved as extension data
/// rather than rejected.
/// </summary>
private static network.VoicePlayerLeft Read(network.VoicePlayerLeft obj,ProtoBuf.ProtoReader reader) { int field;
while ((field=reader.ReadFieldHeader())>0) { if (field!=1) {} else { if (obj==null) { network.VoicePlayerLeft created=new network.VoicePlayerLeft();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.playerID = reader.ReadInt64();continue; } if (obj==null) { network.VoicePlayerLeft created=new network.VoicePlayerLeft();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } reader.AppendExtensionData(obj); } if (obj==null) { network.VoicePlayerLeft created=new network.VoicePlayerLeft();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } return obj; }
/// <summary>
/// Encodes WaitHideAndSeek. The two wait times are int64 values at tags 1 and 2, and the wins,
/// loses and escapes counters are int32 values at tags 3 to 5. Each is omitted when zero, so a
/// fresh object with all zeros encodes to extension data only.
/// </summary>
private static void Write(network.WaitHideAndSeek obj,ProtoBuf.ProtoWriter writer) { if (obj.GetType()!=typeof(network.WaitHideAndSeek)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.WaitHideAndSeek),obj.GetType()); } { var value=obj.estimatedWaitTime;
if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); } else {} }
{ var value=obj.currentWaitTime; if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); }
else {} } { var value=obj.wins; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.loses; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.escapes; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer); }
/// <summary>
/// Decodes WaitHideAndSeek by mapping tags 1 to 5 onto the same fields the writer uses, with the
/// same integer widths. Unmatched tags go to extension data.
/// </summary>
private static network.WaitHideAndSeek Read(network.WaitHideAndSeek obj,ProtoBuf.ProtoReader reader) { int field;
while ((field=reader.ReadFieldHeader())>0) { if (field!=1) {} else { if (obj==null) { network.WaitHideAndSeek created=new network.WaitHideAndSeek();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.estimatedWaitTime = reader.ReadInt64();continue; } if (field!=2) {} else { if (obj==null) {
network.WaitHideAndSeek created=new network.WaitHideAndSeek(); ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.currentWaitTime = reader.ReadInt64();
continue; } if (field!=3) {} else { if (obj==null) { network.WaitHideAndSeek created=new network.WaitHideAndSeek(); ProtoBuf.ProtoReader.NoteObject(created,reader);
obj=created; } obj.wins = reader.ReadInt32();continue; } if (field!=4) {} else { if (obj==null) { network.WaitHideAndSeek created=new network.WaitHideAndSeek();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.loses = reader.ReadInt32();continue; } if (field!=5) {} else { if (obj==null) { network.WaitHideAndSeek created=new network.WaitHideAndSeek();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.escapes = reader.ReadInt32();continue; } if (obj==null) { network.WaitHideAndSeek created=new network.WaitHideAndSeek();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } reader.AppendExtensionData(obj); } if (obj==null) { network.WaitHideAndSeek created=new network.WaitHideAndSeek();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } return obj; }
/// <summary>
/// Encodes WaitMafiaGame. It follows the WaitHideAndSeek layout but inserts winningStreak at tag 3,
/// which shifts wins, loses and escapes to tags 4 to 6. For example, wins=2 is tag 3 in
/// WaitHideAndSeek but tag 4 here, so the two messages are not interchangeable on the wire.
/// </summary>
private static void Write(network.WaitMafiaGame obj,ProtoBuf.ProtoWriter writer) { if (obj.GetType()!=typeof(network.WaitMafiaGame)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.WaitMafiaGame),obj.GetType()); } { var value=obj.estimatedWaitTime;
if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); } else {} }
{ var value=obj.currentWaitTime; if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); }
else {} } { var value=obj.winningStreak; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.wins; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.loses; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.escapes; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(6,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer); }
/// <summary>
/// Decodes WaitMafiaGame, mirroring the writer's tags: 1 and 2 are int64 wait times, and 3 to 6 are
/// int32 values for winningStreak, wins, loses and escapes in that order.
/// </summary>
private static network.WaitMafiaGame Read(network.WaitMafiaGame obj,ProtoBuf.ProtoReader reader) { int field;
while ((field=reader.ReadFieldHeader())>0) { if (field!=1) {} else { if (obj==null) { network.WaitMafiaGame created=new network.WaitMafiaGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.estimatedWaitTime = reader.ReadInt64();continue; } if (field!=2) {} else { if (obj==null) {
network.WaitMafiaGame created=new network.WaitMafiaGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.currentWaitTime = reader.ReadInt64();
continue; } if (field!=3) {} else { if (obj==null) { network.WaitMafiaGame created=new network.WaitMafiaGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);
obj=created; } obj.winningStreak = reader.ReadInt32();continue; } if (field!=4) {} else { if (obj==null) { network.WaitMafiaGame created=new network.WaitMafiaGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.wins = reader.ReadInt32();continue; } if (field!=5) {} else { if (obj==null) { network.WaitMafiaGame created=new network.WaitMafiaGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.loses = reader.ReadInt32();continue; } if (field!=6) {} else { if (obj==null) {
network.WaitMafiaGame created=new network.WaitMafiaGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.escapes = reader.ReadInt32();
continue; } if (obj==null) { network.WaitMafiaGame created=new network.WaitMafiaGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; }
reader.AppendExtensionData(obj); } if (obj==null) { network.WaitMafiaGame created=new network.WaitMafiaGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);
obj=created; } return obj; }
/// <summary>
/// Encodes WaitRankGame across tags 1 to 11. Integer fields are skipped when zero, and the booleans
/// isDormant (tag 3) and isTierPromotionSeries (tag 9) are written only when true. A false flag
/// therefore adds no bytes, and decoding into a target whose flag is already true would leave it
/// true.
/// </summary>
private static void Write(network.WaitRankGame obj,ProtoBuf.ProtoWriter writer) { if (obj.GetType()!=typeof(network.WaitRankGame)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.WaitRankGame),obj.GetType()); } { var value=obj.estimatedWaitTime;
if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); } else {} }
{ var value=obj.currentWaitTime; if (value!=default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt64(value,writer); }
else {} } { var value=obj.isDormant; if (value) { ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteBoolean(value,writer); }
else {} } { var value=obj.rank; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.tier; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.wins; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(6,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.loses; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(7,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.escapes; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(8,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); }
else {} } { var value=obj.isTierPromotionSeries; if (value) { ProtoBuf.ProtoWriter.WriteFieldHeader(9,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteBoolean(value,writer); }
else {} } { var value=obj.tierPromotionSeriesCount; if (value!=default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(10,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(value,writer); } else {} } { var value=obj.tierPromotionSeriesWins; if (value!=default(int)) {
ProtoBuf.ProtoWriter.WriteFieldHeader(11,ProtoBuf.WireType.Variant,writer); ProtoBuf.ProtoWriter.WriteInt32(value,writer); } else {} } ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer); }
/// <summary>
/// Decodes WaitRankGame with the same tag-to-field map as the writer. Tags 3 and 9 are read as
/// booleans, tags 1 and 2 as int64 and the rest as int32. Any tag above 11 or otherwise unmatched
/// is kept as extension data.
/// </summary>
private static network.WaitRankGame Read(network.WaitRankGame obj,ProtoBuf.ProtoReader reader) { int field;
while ((field=reader.ReadFieldHeader())>0) { if (field!=1) {} else { if (obj==null) { network.WaitRankGame created=new network.WaitRankGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.estimatedWaitTime = reader.ReadInt64();continue; } if (field!=2) {} else { if (obj==null) {
network.WaitRankGame created=new network.WaitRankGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.currentWaitTime = reader.ReadInt64();
continue; } if (field!=3) {} else { if (obj==null) { network.WaitRankGame created=new network.WaitRankGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);
obj=created; } obj.isDormant = reader.ReadBoolean();continue; } if (field!=4) {} else { if (obj==null) { network.WaitRankGame created=new network.WaitRankGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.rank = reader.ReadInt32();continue; } if (field!=5) {} else { if (obj==null) { network.WaitRankGame created=new network.WaitRankGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.tier = reader.ReadInt32();continue; } if (field!=6) {} else { if (obj==null) { network.WaitRankGame created=new network.WaitRankGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.wins = reader.ReadInt32();continue; } if (field!=7) {} else { if (obj==null) {
network.WaitRankGame created=new network.WaitRankGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.loses = reader.ReadInt32();
continue; } if (field!=8) {} else { if (obj==null) { network.WaitRankGame created=new network.WaitRankGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);
obj=created; } obj.escapes = reader.ReadInt32();continue; } if (field!=9) {} else { if (obj==null) { network.WaitRankGame created=new network.WaitRankGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.isTierPromotionSeries = reader.ReadBoolean();continue; } if (field!=10) {} else { if (obj==null) {
network.WaitRankGame created=new network.WaitRankGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } obj.tierPromotionSeriesCount = reader.ReadInt32();
continue; } if (field!=11) {} else { if (obj==null) { network.WaitRankGame created=new network.WaitRankGame(); ProtoBuf.ProtoReader.NoteObject(created,reader);
obj=created; } obj.tierPromotionSeriesWins = reader.ReadInt32();continue; } if (obj==null) { network.WaitRankGame created=new network.WaitRankGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } reader.AppendExtensionData(obj); } if (obj==null) { network.WaitRankGame created=new network.WaitRankGame();
ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created; } return obj; }
private static void Write(network.WelcomeField obj,ProtoBuf.ProtoWriter writer) { if (obj.GetType()!=typeof(network.WelcomeField)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.WelcomeField),obj.GetType()); } { var value=obj.@field;
if (value!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String,writer); ProtoBuf.SubItemToken token=ProtoBuf.ProtoWriter.StartSubItem(value,writer);
Write(value,writer); ProtoBuf.ProtoWriter.EndSubItem(token,writer); } else {} } { var value=obj.me; if (value!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String,writer);
ProtoBuf.SubItemToken token=ProtoBuf.ProtoWriter.StartSubItem(value,writer);Write(value,writer); ProtoBuf.ProtoWriter.EndSubItem(token,writer); } else {} }
{ var value=obj.units; if (value!=null) { foreach (network.TUnit item in value) { ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.String,writer);
ProtoBuf.SubItemToken token=ProtoBuf.ProtoWriter.StartSubItem(item,writer);Write(item,writer); ProtoBuf.ProtoWriter.EndSubItem(token,writer); } } else {} }
// Extension data is appended after all known fields, so any preserved unknown tags appear after
// tags 1 to 3 in the output.
ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer); }
}
