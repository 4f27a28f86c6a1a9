/*
 * Converts a set of network message types to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader directly rather than reflection. Each Write method
 * accepts only the exact message type. It emits every field that differs from its default under a
 * fixed field number and wire type, then re-emits any extension data the object carries. Each Read
 * method walks field headers until the message ends. It creates the target object on demand,
 * assigns the fields it recognises and stores the rest as extension data. A Read and Write pair
 * stays compatible only while both sides use the same field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using network;

/// <summary>
/// This class contains the methods necessary to serialize and deserialize our network objects.
/// </summary>
public sealed partial class NetworkSerializer : TypeModel
{

	/// <summary>
	/// Writes AddFriend as field 1 (name, length-delimited string) and field 2 (playerID, varint).
	/// The exact-type check comes first, so a derived object fails before any bytes reach the
	/// writer.
	/// </summary>
	private static void Write(network.AddFriend obj, ProtoBuf.ProtoWriter writer)
	{
		// This compares exact runtime types, not `is`, so any subclass is refused even though it
		// would fit the parameter type. Its extra members would otherwise be dropped without
		// notice.
		if (obj.GetType() != typeof(network.AddFriend)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.AddFriend), obj.GetType());
		}
		string var_name = obj.@name;
		// Both null and "" are skipped, so neither produces bytes. A reader then leaves name at
		// whatever the AddFriend constructor sets, so a round trip of "" is not guaranteed to
		// return "".
		if (var_name != null && var_name != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(var_name, writer);
		}
		long var_playerID = obj.@playerID;
		// A playerID of 0 is omitted, following the proto3-style default rule. On read the field
		// keeps its constructed value.
		if (var_playerID != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(var_playerID, writer);
		}
		// Re-emits fields that an earlier Read collected in the default branch. Unknown field
		// numbers therefore survive a read-then-write round trip. This call must stay after the
		// known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// When obj is null, the instance is built lazily at the first field header or at the end.
	/// NoteObject is called right after construction so the reader records the new instance before
	/// any field is assigned to it.
	/// </summary>
	private static network.AddFriend Read(network.AddFriend obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		// ReadFieldHeader returns the next field number, or 0 at the end of the message or
		// sub-message, which ends the loop. If a field number appears twice, the later value
		// overwrites the earlier one.
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.AddFriend obj_ = new network.AddFriend();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					string var_name = reader.ReadString();
					// The null check only assigns a decoded string, so the object's existing value
					// is never replaced by null.
					if (var_name != null) {
						obj.@name = var_name;
					}
					continue;
				case 2:
					if (obj == null) {
						network.AddFriend obj_ = new network.AddFriend();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@playerID = reader.ReadInt64();
					continue;
				// An unrecognised field number is not an error. AppendExtensionData hands the
				// current field to the object's extension storage so that Write can emit it again
				// later.
				default:
					if (obj == null) {
						network.AddFriend obj_ = new network.AddFriend();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		// An empty message (no field headers at all) still produces a fresh, registered AddFriend.
		// The method never returns null.
		if (obj == null) {
			network.AddFriend obj_ = new network.AddFriend();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// AddFriendResult uses field 1 for status (varint Int32) and field 2 for message (string). The
	/// same layout appears in ApplyEvent.Result, BanClanMember.Result and BanPlayer.Result.
	/// </summary>
	private static void Write(network.AddFriendResult obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.AddFriendResult)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.AddFriendResult), obj.GetType());
		}
		int var_status = obj.@status;
		// A status of 0 writes nothing. On the wire, a zero status and an absent status look the
		// same.
		if (var_status != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(var_status, writer);
		}
		string var_message = obj.@message;
		if (var_message != null && var_message != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(var_message, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirrors the Write method above. Case numbers must match the field numbers used there, or
	/// values land in the wrong member or fall into extension data.
	/// </summary>
	private static network.AddFriendResult Read(network.AddFriendResult obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.AddFriendResult obj_ = new network.AddFriendResult();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@status = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null) {
						network.AddFriendResult obj_ = new network.AddFriendResult();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					string var_message = reader.ReadString();
					if (var_message != null) {
						obj.@message = var_message;
					}
					continue;
				default:
					if (obj == null) {
						network.AddFriendResult obj_ = new network.AddFriendResult();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.AddFriendResult obj_ = new network.AddFriendResult();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// Alert carries id (field 1), text (field 2), type (field 3) and a repeated string field 4 for
	/// args. The list is written unpacked, with one header per element.
	/// </summary>
	private static void Write(network.Alert obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.Alert)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.Alert), obj.GetType());
		}
		long var_id = obj.@id;
		if (var_id != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(var_id, writer);
		}
		string var_text = obj.@text;
		if (var_text != null && var_text != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(var_text, writer);
		}
		int var_type = obj.@type;
		if (var_type != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(var_type, writer);
		}
		List<string> var_args = obj.@args;
		// A null list and an empty list both write nothing, so a reader cannot tell the two apart.
		if (var_args != null) {
			List<string>.Enumerator enm=var_args.GetEnumerator() ;
			while(enm.MoveNext()) {
				// Each element gets its own field-4 header, and list order is preserved. For
				// example, args ["a","b"] becomes two consecutive field-4 entries, "a" then "b".
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(enm.Current, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads the Alert layout written above. The repeated args field may arrive as several runs of
	/// entries, and each run re-enters case 4.
	/// </summary>
	private static network.Alert Read(network.Alert obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.Alert obj_ = new network.Alert();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@id = reader.ReadInt64();
					continue;
				case 2:
					if (obj == null) {
						network.Alert obj_ = new network.Alert();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					string var_text = reader.ReadString();
					if (var_text != null) {
						obj.@text = var_text;
					}
					continue;
				case 3:
					if (obj == null) {
						network.Alert obj_ = new network.Alert();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@type = reader.ReadInt32();
					continue;
				case 4:
					if (obj == null) {
						network.Alert obj_ = new network.Alert();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					// The list starts from obj.@args when one exists, otherwise from a fresh
					// List<string>.
					List<string> list;
					list = obj.@args;
					if (list == null) {
						list = new List<string>();
					}
					// The field number is captured before reading because TryReadFieldHeader
					// compares the next header against it. It consumes that header only on a
					// match.
					int field = reader.FieldNumber;
					// A do/while is used because the reader is already positioned on the first
					// element. For example, three adjacent field-4 entries are read in one pass
					// with three adds, and the loop stops at the first header with a different
					// number.
					do {
						list.Add(reader.ReadString());
					} while (reader.TryReadFieldHeader(field));
					continue;
				default:
					if (obj == null) {
						network.Alert obj_ = new network.Alert();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.Alert obj_ = new network.Alert();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// AlertResult uses id (field 1, Int64), result (field 2, Int32) and a repeated string field 3
	/// for args. Args is written one entry per element, as in Alert.
	/// </summary>
	private static void Write(network.AlertResult obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.AlertResult)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.AlertResult), obj.GetType());
		}
		long var_id = obj.@id;
		if (var_id != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(var_id, writer);
		}
		int var_result = obj.@result;
		if (var_result != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(var_result, writer);
		}
		List<string> var_args = obj.@args;
		// A null args list is skipped entirely. Elements are written in enumeration order.
		if (var_args != null) {
			List<string>.Enumerator enm=var_args.GetEnumerator() ;
			while(enm.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(enm.Current, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes AlertResult. Case 3 gathers each adjacent run of field-3 strings in one do/while
	/// pass.
	/// </summary>
	private static network.AlertResult Read(network.AlertResult obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.AlertResult obj_ = new network.AlertResult();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@id = reader.ReadInt64();
					continue;
				case 2:
					if (obj == null) {
						network.AlertResult obj_ = new network.AlertResult();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@result = reader.ReadInt32();
					continue;
				case 3:
					if (obj == null) {
						network.AlertResult obj_ = new network.AlertResult();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					List<string> list;
					list = obj.@args;
					if (list == null) {
						list = new List<string>();
					}
					// Because the field number is captured here, the loop stops as soon as a
					// header for a different field appears, leaving it for the outer switch.
					int field = reader.FieldNumber;
					do {
						list.Add(reader.ReadString());
					} while (reader.TryReadFieldHeader(field));
					continue;
				default:
					if (obj == null) {
						network.AlertResult obj_ = new network.AlertResult();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.AlertResult obj_ = new network.AlertResult();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// ApplyEvent holds only an Int64 id (field 1) and repeated string args (field 2). Its reply
	/// type, ApplyEvent.Result, is serialized separately below.
	/// </summary>
	private static void Write(network.ApplyEvent obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.ApplyEvent)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.ApplyEvent), obj.GetType());
		}
		long var_id = obj.@id;
		if (var_id != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(var_id, writer);
		}
		List<string> var_args = obj.@args;
		if (var_args != null) {
			List<string>.Enumerator enm=var_args.GetEnumerator() ;
			while(enm.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(enm.Current, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes ApplyEvent. A message with only unknown fields still yields an object with id at its
	/// constructed value and the unknown data kept as extension data.
	/// </summary>
	private static network.ApplyEvent Read(network.ApplyEvent obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.ApplyEvent obj_ = new network.ApplyEvent();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@id = reader.ReadInt64();
					continue;
				case 2:
					if (obj == null) {
						network.ApplyEvent obj_ = new network.ApplyEvent();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					List<string> list;
					list = obj.@args;
					if (list == null) {
						list = new List<string>();
					}
					// The same run-reading pattern as in Alert: one list entry is added per
					// adjacent field-2 string.
					int field = reader.FieldNumber;
					do {
						list.Add(reader.ReadString());
					} while (reader.TryReadFieldHeader(field));
					continue;
				default:
					if (obj == null) {
						network.ApplyEvent obj_ = new network.ApplyEvent();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.ApplyEvent obj_ = new network.ApplyEvent();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// ApplyEvent.Result is a nested type. The exact-type check compares against the nested type
	/// itself, so the outer ApplyEvent would be rejected here.
	/// </summary>
	private static void Write(network.ApplyEvent.Result obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.ApplyEvent.Result)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.ApplyEvent.Result), obj.GetType());
		}
		int var_status = obj.@status;
		if (var_status != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(var_status, writer);
		}
		string var_message = obj.@message;
		if (var_message != null && var_message != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(var_message, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Field 1 is read as a varint Int32 and field 2 as a string. A null string from the reader
	/// leaves message unchanged.
	/// </summary>
	private static network.ApplyEvent.Result Read(network.ApplyEvent.Result obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.ApplyEvent.Result obj_ = new network.ApplyEvent.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@status = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null) {
						network.ApplyEvent.Result obj_ = new network.ApplyEvent.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					string var_message = reader.ReadString();
					if (var_message != null) {
						obj.@message = var_message;
					}
					continue;
				default:
					if (obj == null) {
						network.ApplyEvent.Result obj_ = new network.ApplyEvent.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.ApplyEvent.Result obj_ = new network.ApplyEvent.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// BanClanMember sends a single Int64 playerID as field 1. A playerID of 0 produces a message
	/// containing only extension data, if there is any.
	/// </summary>
	private static void Write(network.BanClanMember obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.BanClanMember)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.BanClanMember), obj.GetType());
		}
		long var_playerID = obj.@playerID;
		if (var_playerID != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(var_playerID, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// A message with no field 1 returns a new BanClanMember whose playerID keeps its constructed
	/// value.
	/// </summary>
	private static network.BanClanMember Read(network.BanClanMember obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.BanClanMember obj_ = new network.BanClanMember();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@playerID = reader.ReadInt64();
					continue;
				default:
					if (obj == null) {
						network.BanClanMember obj_ = new network.BanClanMember();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.BanClanMember obj_ = new network.BanClanMember();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// Same two-field status/message layout as the other Result types, so their encoded bytes are
	/// interchangeable in shape.
	/// </summary>
	private static void Write(network.BanClanMember.Result obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.BanClanMember.Result)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.BanClanMember.Result), obj.GetType());
		}
		int var_status = obj.@status;
		if (var_status != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(var_status, writer);
		}
		string var_message = obj.@message;
		if (var_message != null && var_message != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(var_message, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static network.BanClanMember.Result Read(network.BanClanMember.Result obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.BanClanMember.Result obj_ = new network.BanClanMember.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@status = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null) {
						network.BanClanMember.Result obj_ = new network.BanClanMember.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					string var_message = reader.ReadString();
					if (var_message != null) {
						obj.@message = var_message;
					}
					continue;
				default:
					if (obj == null) {
						network.BanClanMember.Result obj_ = new network.BanClanMember.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.BanClanMember.Result obj_ = new network.BanClanMember.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// BanPlayer writes targetID under field 1 as a varint. Zero is treated as absent.
	/// </summary>
	private static void Write(network.BanPlayer obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.BanPlayer)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.BanPlayer), obj.GetType());
		}
		long var_targetID = obj.@targetID;
		if (var_targetID != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(var_targetID, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads targetID from field 1. Any other field number goes to extension data instead of being
	/// rejected.
	/// </summary>
	private static network.BanPlayer Read(network.BanPlayer obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.BanPlayer obj_ = new network.BanPlayer();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@targetID = reader.ReadInt64();
					continue;
				default:
					if (obj == null) {
						network.BanPlayer obj_ = new network.BanPlayer();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.BanPlayer obj_ = new network.BanPlayer();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// Same status/message layout as the other Result types, written only when each value is
	/// non-default.
	/// </summary>
	private static void Write(network.BanPlayer.Result obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.BanPlayer.Result)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.BanPlayer.Result), obj.GetType());
		}
		int var_status = obj.@status;
		if (var_status != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(var_status, writer);
		}
		string var_message = obj.@message;
		if (var_message != null && var_message != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(var_message, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes BanPlayer.Result. Later duplicates of field 1 or 2 overwrite earlier ones.
	/// </summary>
	private static network.BanPlayer.Result Read(network.BanPlayer.Result obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.BanPlayer.Result obj_ = new network.BanPlayer.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					obj.@status = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null) {
						network.BanPlayer.Result obj_ = new network.BanPlayer.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					string var_message = reader.ReadString();
					if (var_message != null) {
						obj.@message = var_message;
					}
					continue;
				default:
					if (obj == null) {
						network.BanPlayer.Result obj_ = new network.BanPlayer.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.BanPlayer.Result obj_ = new network.BanPlayer.Result();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// BrushEnded is a flat list of floats in field 1. Each float is written unpacked as a Fixed32:
	/// a one-byte header plus four little-endian bytes, so five bytes per point.
	/// </summary>
	private static void Write(network.BrushEnded obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.BrushEnded)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.BrushEnded), obj.GetType());
		}
		List<float> var_points = obj.@points;
		// Only the list reference is checked for null. An empty list writes no field 1 entries at
		// all.
		if (var_points != null) {
			List<float>.Enumerator enm=var_points.GetEnumerator() ;
			while(enm.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteSingle(enm.Current, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Accepts both encodings of the float list: unpacked Fixed32 entries, which is what Write
	/// produces, and a packed length-delimited block.
	/// </summary>
	private static network.BrushEnded Read(network.BrushEnded obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.BrushEnded obj_ = new network.BrushEnded();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					List<float> list;
					list = obj.@points;
					if (list == null) {
						list = new List<float>();
					}
					// The wire type decides the path. A String wire type marks a packed block, and
					// anything else is treated as a run of individual Fixed32 entries with the
					// same field number.
					if (reader.WireType != ProtoBuf.WireType.String) {
						int field = reader.FieldNumber;
						do {
							list.Add(reader.ReadSingle());
						} while (reader.TryReadFieldHeader(field));
					} else {
						// StartSubItem limits the reader to the packed block's length. The token
						// it returns must be passed to EndSubItem, or the reader would stay bound
						// to that block's length.
						ProtoBuf.SubItemToken stkn = ProtoBuf.ProtoReader.StartSubItem(reader);
						// HasSubValue stays true while bytes remain in the block. For example, a
						// 12-byte packed block yields three floats of four bytes each.
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader)) {
							list.Add(reader.ReadSingle());
						}
ProtoBuf.ProtoReader.EndSubItem(stkn, reader);
					}
					continue;
				default:
					if (obj == null) {
						network.BrushEnded obj_ = new network.BrushEnded();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.BrushEnded obj_ = new network.BrushEnded();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// BrushMoved has the same single float-list layout as BrushEnded, field 1 written unpacked as
	/// Fixed32.
	/// </summary>
	private static void Write(network.BrushMoved obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.BrushMoved)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.BrushMoved), obj.GetType());
		}
		List<float> var_points = obj.@points;
		if (var_points != null) {
			List<float>.Enumerator enm=var_points.GetEnumerator() ;
			while(enm.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteSingle(enm.Current, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes BrushMoved with the same packed-or-unpacked handling as BrushEnded. A change to one
	/// of these readers usually needs the same change in the other.
	/// </summary>
	private static network.BrushMoved Read(network.BrushMoved obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						network.BrushMoved obj_ = new network.BrushMoved();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					List<float> list;
					list = obj.@points;
					if (list == null) {
						list = new List<float>();
					}
					// Non-packed path: it reads the current float, then keeps consuming adjacent
					// field-1 headers until a different field appears.
					if (reader.WireType != ProtoBuf.WireType.String) {
						int field = reader.FieldNumber;
						do {
							list.Add(reader.ReadSingle());
						} while (reader.TryReadFieldHeader(field));
					} else {
						// Packed path: every Fixed32 value inside the length-delimited block is
						// appended before the block is closed.
						ProtoBuf.SubItemToken stkn = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader)) {
							list.Add(reader.ReadSingle());
						}
ProtoBuf.ProtoReader.EndSubItem(stkn, reader);
					}
					continue;
				default:
					if (obj == null) {
						network.BrushMoved obj_ = new network.BrushMoved();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
						obj = obj_;
					}
					reader.AppendExtensionData(obj);
					continue;
			}
		}
		if (obj == null) {
			network.BrushMoved obj_ = new network.BrushMoved();
ProtoBuf.ProtoReader.NoteObject(obj_, reader);
			obj = obj_;
		}
		return obj;
	}
	/// <summary>
	/// BrushStarted writes points (field 1, unpacked Fixed32), color (field 2, varint), tool (field
	/// 3, varint) and lineWidth (field 5, Fixed32). No field 4 is written.
	/// </summary>
	private static void Write(network.BrushStarted obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(network.BrushStarted)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.BrushStarted), obj.GetType());
		}
		List<float> var_points = obj.@points;
		if (var_points != null) {
			List<float>.Enumerator enm=var_points.GetEnumerator() ;
			while(enm.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteSingle(enm.Current, writer);
			}
		}
		int var_color = obj.@color;
		// A color of 0 is omitted, so a zero color is indistinguishable from an unset one on the
		// wire.
		if (var_color != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(var_color, writer);
		}
		int var_tool = obj.@tool;
		if (var_tool != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(var_tool, writer);
		}
		float var_lineWidth = obj.@lineWidth;
		// Only values that compare equal to 0f are skipped, and that includes -0f. NaN compares
		// unequal to 0f, so it is still written.
		if (var_lineWidth != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(var_lineWidth, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
