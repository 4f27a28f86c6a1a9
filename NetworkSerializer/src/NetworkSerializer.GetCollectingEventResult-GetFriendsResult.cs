/*
 * Reads and writes a set of request and reply messages in the protocol buffer wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as part of a partial TypeModel that pairs a static
 * Read and Write overload per message type. Each Write checks the exact runtime type, emits only
 * fields that differ from their default in ascending field-number order, and recurses into the
 * overload for a nested message between StartSubItem and EndSubItem. It then appends any extension
 * data kept from an earlier read. Each Read loops over field headers and creates the target object
 * on its first field, or after the loop when there were none. It routes unknown field numbers into
 * extension data, so a Read followed by a Write carries those fields through. Nested and repeated
 * messages are read by the matching Read overloads, which share the same reader.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

using network;


// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier
// ReSharper disable SuggestUseVarKeywordEvident

public sealed partial class NetworkSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills or creates a GetCollectingEvent.Result: fields 1 and 3 to 6 are Int32 varints, field 2
	/// is a string, and any other number goes to extension data. A passed-in instance is updated in
	/// place, so fields absent from the stream keep their old values; with null, an object is
	/// created on demand, so the result is never null.
	/// </summary>
	private static network.GetCollectingEvent.Result Read(network.GetCollectingEvent.Result instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; each case must consume its field's value before continue, or the next header read
		// would start inside that value.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					// Creation waits for the first field and is repeated in each case, so
					// whichever field arrives first creates the object and NoteObject registers it
					// with the reader before any of its contents are read.
					if (instance == null)
					{
						network.GetCollectingEvent.Result obj;
						ProtoReader.NoteObject(obj = new network.GetCollectingEvent.Result(), reader);
						instance = obj;
					}
					// A repeated occurrence of the same field number simply overwrites this value,
					// so the last one in the stream wins.
					instance.status = reader.ReadInt32();
					continue;
				
				case 2:
					if (instance == null)
					{
						network.GetCollectingEvent.Result obj;
						ProtoReader.NoteObject(obj = new network.GetCollectingEvent.Result(), reader);
						instance = obj;
					}
					string message = reader.ReadString();
					// A null string leaves the existing message untouched; an empty string is
					// still assigned.
					if (message != null)
					{
						instance.message = message;
					}
					continue;
				
				case 3:
					if (instance == null)
					{
						network.GetCollectingEvent.Result obj;
						ProtoReader.NoteObject(obj = new network.GetCollectingEvent.Result(), reader);
						instance = obj;
					}
					instance.count = reader.ReadInt32();
					continue;
				
				case 4:
					if (instance == null)
					{
						network.GetCollectingEvent.Result obj;
						ProtoReader.NoteObject(obj = new network.GetCollectingEvent.Result(), reader);
						instance = obj;
					}
					instance.rank = reader.ReadInt32();
					continue;
				
				case 5:
					if (instance == null)
					{
						network.GetCollectingEvent.Result obj;
						ProtoReader.NoteObject(obj = new network.GetCollectingEvent.Result(), reader);
						instance = obj;
					}
					instance.prevRewardStep = reader.ReadInt32();
					continue;
				
				case 6:
					if (instance == null)
					{
						network.GetCollectingEvent.Result obj;
						ProtoReader.NoteObject(obj = new network.GetCollectingEvent.Result(), reader);
						instance = obj;
					}
					instance.rewardStep = reader.ReadInt32();
					continue;
				
				// Field numbers not handled above are stored in the object's extension data
				// instead of being dropped, so a later Write re-emits them.
				default:
					if (instance == null)
					{
						network.GetCollectingEvent.Result obj;
						ProtoReader.NoteObject(obj = new network.GetCollectingEvent.Result(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		// A message with no fields at all still yields a fresh, registered object here.
		if (instance == null)
		{
			network.GetCollectingEvent.Result obj;
			ProtoReader.NoteObject(obj = new network.GetCollectingEvent.Result(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes the single Int64 field 1 as a varint, and only when it is non-zero; an id of 0
	/// produces no bytes, and the reading side then keeps its own default.
	/// </summary>
	private static void Write(network.GetEventDetails instance, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact declared type passes; an instance of a subclass throws through
		// ThrowUnexpectedSubtype before any byte is written.
		if (instance.GetType() != typeof(network.GetEventDetails))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetEventDetails), instance.GetType());
		}
		long id = instance.id;
		if (id != 0L)
		{
			// Example: id 5 is written as tag byte 8 (field 1 shifted left three bits, wire type 0
			// for varint) followed by the single varint byte 5.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(id, writer);
		}
		// Extension data kept by an earlier Read is written last, after the known fields.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads field 1 as an Int64 into id; every other field number goes to extension data.
	/// </summary>
	private static network.GetEventDetails Read(network.GetEventDetails instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (instance == null)
					{
						network.GetEventDetails obj;
						ProtoReader.NoteObject(obj = new network.GetEventDetails(), reader);
						instance = obj;
					}
					instance.id = reader.ReadInt64();
					continue;
				
				default:
					if (instance == null)
					{
						network.GetEventDetails obj;
						ProtoReader.NoteObject(obj = new network.GetEventDetails(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetEventDetails obj;
			ProtoReader.NoteObject(obj = new network.GetEventDetails(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes status, message and the nested event as fields 1, 2 and 3, skipping each one that
	/// holds its default value.
	/// </summary>
	private static void Write(network.GetEventDetails.Result instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(network.GetEventDetails.Result))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetEventDetails.Result), instance.GetType());
		}
		int status = instance.status;
		if (status != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(status, writer);
		}
		string message = instance.message;
		// Both null and empty strings are omitted, so an empty message is not sent and the reader
		// keeps whatever its target object already holds.
		if (message != null && message != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(message, writer);
		}
		network.TEvent eventValue = instance.@event;
		if (eventValue != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			// StartSubItem and EndSubItem bracket the nested TEvent so it becomes a
			// length-delimited field 3; the returned token must be handed to the matching
			// EndSubItem, and the TEvent overload of Write, chosen by the static type, writes the
			// body.
			SubItemToken eventToken = ProtoWriter.StartSubItem(eventValue, writer);
			Write(eventValue, writer);
			ProtoWriter.EndSubItem(eventToken, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Mirrors the Write above: status, message and a nested TEvent, with unknown numbers kept as
	/// extension data.
	/// </summary>
	private static network.GetEventDetails.Result Read(network.GetEventDetails.Result instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (instance == null)
					{
						network.GetEventDetails.Result obj;
						ProtoReader.NoteObject(obj = new network.GetEventDetails.Result(), reader);
						instance = obj;
					}
					instance.status = reader.ReadInt32();
					continue;
				
				case 2:
					if (instance == null)
					{
						network.GetEventDetails.Result obj;
						ProtoReader.NoteObject(obj = new network.GetEventDetails.Result(), reader);
						instance = obj;
					}
					string message = reader.ReadString();
					if (message != null)
					{
						instance.message = message;
					}
					continue;
				
				case 3:
					if (instance == null)
					{
						network.GetEventDetails.Result obj;
						ProtoReader.NoteObject(obj = new network.GetEventDetails.Result(), reader);
						instance = obj;
					}
					// The inner Read runs inside its own sub-item, so its header loop stops at the
					// end of the nested bytes; passing instance.@event lets an existing event be
					// updated instead of replaced.
					SubItemToken eventToken = ProtoReader.StartSubItem(reader);
					network.TEvent eventValue = Read(instance.@event, reader);
					ProtoReader.EndSubItem(eventToken, reader);
					// The null guard keeps any existing event if the inner Read returns null.
					if (eventValue != null)
					{
						instance.@event = eventValue;
					}
					continue;
				
				default:
					if (instance == null)
					{
						network.GetEventDetails.Result obj;
						ProtoReader.NoteObject(obj = new network.GetEventDetails.Result(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetEventDetails.Result obj;
			ProtoReader.NoteObject(obj = new network.GetEventDetails.Result(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes playerID and maxID as Int64 varint fields 1 and 2, each left out when zero, so a
	/// request with both at 0 encodes as its extension data alone, possibly zero bytes.
	/// </summary>
	private static void Write(network.GetFarmGuestbook instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(network.GetFarmGuestbook))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFarmGuestbook), instance.GetType());
		}
		long playerID = instance.playerID;
		if (playerID != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(playerID, writer);
		}
		long maxID = instance.maxID;
		if (maxID != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(maxID, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads fields 1 and 2 as Int64 values into playerID and maxID; other numbers go to extension
	/// data.
	/// </summary>
	private static network.GetFarmGuestbook Read(network.GetFarmGuestbook instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (instance == null)
					{
						network.GetFarmGuestbook obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook(), reader);
						instance = obj;
					}
					instance.playerID = reader.ReadInt64();
					continue;
				
				case 2:
					if (instance == null)
					{
						network.GetFarmGuestbook obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook(), reader);
						instance = obj;
					}
					instance.maxID = reader.ReadInt64();
					continue;
				
				default:
					if (instance == null)
					{
						network.GetFarmGuestbook obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetFarmGuestbook obj;
			ProtoReader.NoteObject(obj = new network.GetFarmGuestbook(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes six fields in order: status, message, each guestbook as repeated field 3, the ended
	/// flag, a nested player and an introduction string, omitting any at its default.
	/// </summary>
	private static void Write(network.GetFarmGuestbook.Result instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(network.GetFarmGuestbook.Result))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFarmGuestbook.Result), instance.GetType());
		}
		int status = instance.status;
		if (status != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(status, writer);
		}
		string message = instance.message;
		if (message != null && message != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(message, writer);
		}
		System.Collections.Generic.List<network.TGuestbook> guestbooks = instance.guestbooks;
		// A null list and an empty list both write nothing for field 3.
		if (guestbooks != null)
		{
			using (var guestbookEnumerator = guestbooks.GetEnumerator())
			{
				while (guestbookEnumerator.MoveNext())
				{
					network.TGuestbook guestbook = guestbookEnumerator.Current;
					// Each element gets its own field-3 header and length-delimited body, so three
					// guestbooks produce three consecutive field-3 entries, which the matching
					// Read gathers in one do/while loop.
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken guestbookToken = ProtoWriter.StartSubItem(guestbook, writer);
					Write(guestbook, writer);
					ProtoWriter.EndSubItem(guestbookToken, writer);
				}
			}
		}
		bool ended = instance.ended;
		// false is the default and is not written; only true produces field 4, encoded as a
		// one-byte varint.
		if (ended)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(ended, writer);
		}
		network.TPlayer player = instance.player;
		if (player != null)
		{
			// The player is nested as length-delimited field 5 in the same way as a guestbook, but
			// at most once.
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken playerToken = ProtoWriter.StartSubItem(player, writer);
			Write(player, writer);
			ProtoWriter.EndSubItem(playerToken, writer);
		}
		string introduction = instance.introduction;
		// Same omission rule as message: null or empty introductions write nothing for field 6.
		if (introduction != null && introduction != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(introduction, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads the six fields written above; field 3 may appear as a run of entries, and the other
	/// fields take the last value seen.
	/// </summary>
	private static network.GetFarmGuestbook.Result Read(network.GetFarmGuestbook.Result instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (instance == null)
					{
						network.GetFarmGuestbook.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook.Result(), reader);
						instance = obj;
					}
					instance.status = reader.ReadInt32();
					continue;
				
				case 2:
					if (instance == null)
					{
						network.GetFarmGuestbook.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook.Result(), reader);
						instance = obj;
					}
					string message = reader.ReadString();
					if (message != null)
					{
						instance.message = message;
					}
					continue;
				
				case 3:
					if (instance == null)
					{
						network.GetFarmGuestbook.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook.Result(), reader);
						instance = obj;
					}
					// Field 3 is repeated: the loop below reads one TGuestbook for each
					// consecutive field-3 entry.
					System.Collections.Generic.List<network.TGuestbook> guestbooks = instance.guestbooks;
					if (guestbooks == null)
					{
						guestbooks = new System.Collections.Generic.List<network.TGuestbook>();
					}
					{
						// reader.FieldNumber still holds 3 here; TryReadFieldHeader consumes the
						// next header only when it carries that same number, so a run of
						// guestbooks is read in one pass and any other header is left for the
						// outer loop.
						int guestbookField = reader.FieldNumber;
						do
						{
							SubItemToken guestbookToken = ProtoReader.StartSubItem(reader);
							// Each element is read into a new object via default(TGuestbook),
							// whereas the single player below is read into the existing
							// instance.player.
							network.TGuestbook guestbook = Read(default(network.TGuestbook), reader);
							ProtoReader.EndSubItem(guestbookToken, reader);
							guestbooks.Add(guestbook);
						}
						while (reader.TryReadFieldHeader(guestbookField));
					}
					continue;
				
				case 4:
					if (instance == null)
					{
						network.GetFarmGuestbook.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook.Result(), reader);
						instance = obj;
					}
					// Field 4 is decoded as a varint boolean, so any non-zero value reads as true.
					instance.ended = reader.ReadBoolean();
					continue;
				
				case 5:
					if (instance == null)
					{
						network.GetFarmGuestbook.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook.Result(), reader);
						instance = obj;
					}
					SubItemToken playerToken = ProtoReader.StartSubItem(reader);
					// Reads the nested player inside its own sub-item, starting from the current
					// player so it can be updated in place; a null result keeps the old one.
					network.TPlayer player = Read(instance.player, reader);
					ProtoReader.EndSubItem(playerToken, reader);
					if (player != null)
					{
						instance.player = player;
					}
					continue;
				
				case 6:
					if (instance == null)
					{
						network.GetFarmGuestbook.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook.Result(), reader);
						instance = obj;
					}
					// A null introduction leaves the existing value; an empty string is still
					// assigned.
					string introduction = reader.ReadString();
					if (introduction != null)
					{
						instance.introduction = introduction;
					}
					continue;
				
				default:
					if (instance == null)
					{
						network.GetFarmGuestbook.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmGuestbook.Result(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetFarmGuestbook.Result obj;
			ProtoReader.NoteObject(obj = new network.GetFarmGuestbook.Result(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// GetFarmRooms has no known fields, so its encoding is only the extension data carried over
	/// from an earlier Read, often zero bytes.
	/// </summary>
	private static void Write(network.GetFarmRooms instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(network.GetFarmRooms))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFarmRooms), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Every field falls through to the default branch and is kept as extension data; the object is
	/// created on the first field or after the loop.
	/// </summary>
	private static network.GetFarmRooms Read(network.GetFarmRooms instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				default:
					if (instance == null)
					{
						network.GetFarmRooms obj;
						ProtoReader.NoteObject(obj = new network.GetFarmRooms(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetFarmRooms obj;
			ProtoReader.NoteObject(obj = new network.GetFarmRooms(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes status and message as fields 1 and 2, then each TRoomStub as its own length-delimited
	/// field-3 entry; a null or empty rooms list writes no field 3.
	/// </summary>
	private static void Write(network.GetFarmRooms.Result instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(network.GetFarmRooms.Result))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFarmRooms.Result), instance.GetType());
		}
		int status = instance.status;
		if (status != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(status, writer);
		}
		string message = instance.message;
		if (message != null && message != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(message, writer);
		}
		System.Collections.Generic.List<network.TRoomStub> rooms = instance.rooms;
		if (rooms != null)
		{
			using (var roomEnumerator = rooms.GetEnumerator())
			{
				while (roomEnumerator.MoveNext())
				{
					network.TRoomStub room = roomEnumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken roomToken = ProtoWriter.StartSubItem(room, writer);
					Write(room, writer);
					ProtoWriter.EndSubItem(roomToken, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads status, message and a run of field-3 TRoomStub entries; other numbers go to extension
	/// data.
	/// </summary>
	private static network.GetFarmRooms.Result Read(network.GetFarmRooms.Result instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (instance == null)
					{
						network.GetFarmRooms.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmRooms.Result(), reader);
						instance = obj;
					}
					instance.status = reader.ReadInt32();
					continue;
				
				case 2:
					if (instance == null)
					{
						network.GetFarmRooms.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmRooms.Result(), reader);
						instance = obj;
					}
					string message = reader.ReadString();
					if (message != null)
					{
						instance.message = message;
					}
					continue;
				
				case 3:
					if (instance == null)
					{
						network.GetFarmRooms.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmRooms.Result(), reader);
						instance = obj;
					}
					System.Collections.Generic.List<network.TRoomStub> rooms = instance.rooms;
					if (rooms == null)
					{
						rooms = new System.Collections.Generic.List<network.TRoomStub>();
					}
					{
						// Same run-reading pattern as the guestbooks: each consecutive field-3
						// header yields one new TRoomStub, and the first different header ends the
						// run.
						int roomField = reader.FieldNumber;
						do
						{
							SubItemToken roomToken = ProtoReader.StartSubItem(reader);
							network.TRoomStub room = Read(default(network.TRoomStub), reader);
							ProtoReader.EndSubItem(roomToken, reader);
							rooms.Add(room);
						}
						while (reader.TryReadFieldHeader(roomField));
					}
					continue;
				
				default:
					if (instance == null)
					{
						network.GetFarmRooms.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFarmRooms.Result(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetFarmRooms.Result obj;
			ProtoReader.NoteObject(obj = new network.GetFarmRooms.Result(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// The request carries no known fields; its encoding is only its retained extension data.
	/// </summary>
	private static void Write(network.GetFriendRecommendation instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(network.GetFriendRecommendation))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFriendRecommendation), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// All fields go to extension data; an empty stream still returns a new object.
	/// </summary>
	private static network.GetFriendRecommendation Read(network.GetFriendRecommendation instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				default:
					if (instance == null)
					{
						network.GetFriendRecommendation obj;
						ProtoReader.NoteObject(obj = new network.GetFriendRecommendation(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetFriendRecommendation obj;
			ProtoReader.NoteObject(obj = new network.GetFriendRecommendation(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes recommended as field 1 only when true, then gotCounter and rewardAvailableCounter as
	/// Int32 varint fields 2 and 3, each omitted at zero.
	/// </summary>
	private static void Write(network.GetFriendRecommendation.Result instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(network.GetFriendRecommendation.Result))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFriendRecommendation.Result), instance.GetType());
		}
		bool recommended = instance.recommended;
		if (recommended)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(recommended, writer);
		}
		int gotCounter = instance.gotCounter;
		// Example: gotCounter 300 is written as tag byte 16 and then the two varint bytes AC 02; a
		// negative counter takes ten bytes, since Int32 varints are sign-extended to 64 bits.
		if (gotCounter != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(gotCounter, writer);
		}
		int rewardAvailableCounter = instance.rewardAvailableCounter;
		if (rewardAvailableCounter != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rewardAvailableCounter, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads recommended as a boolean and the two counters as Int32 values; unknown numbers go to
	/// extension data.
	/// </summary>
	private static network.GetFriendRecommendation.Result Read(network.GetFriendRecommendation.Result instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (instance == null)
					{
						network.GetFriendRecommendation.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFriendRecommendation.Result(), reader);
						instance = obj;
					}
					instance.recommended = reader.ReadBoolean();
					continue;
				
				case 2:
					if (instance == null)
					{
						network.GetFriendRecommendation.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFriendRecommendation.Result(), reader);
						instance = obj;
					}
					instance.gotCounter = reader.ReadInt32();
					continue;
				
				case 3:
					if (instance == null)
					{
						network.GetFriendRecommendation.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFriendRecommendation.Result(), reader);
						instance = obj;
					}
					instance.rewardAvailableCounter = reader.ReadInt32();
					continue;
				
				default:
					if (instance == null)
					{
						network.GetFriendRecommendation.Result obj;
						ProtoReader.NoteObject(obj = new network.GetFriendRecommendation.Result(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetFriendRecommendation.Result obj;
			ProtoReader.NoteObject(obj = new network.GetFriendRecommendation.Result(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// GetFriends has no known fields, so only retained extension data is written.
	/// </summary>
	private static void Write(network.GetFriends instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(network.GetFriends))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFriends), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Every field is kept as extension data; the result is never null.
	/// </summary>
	private static network.GetFriends Read(network.GetFriends instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				default:
					if (instance == null)
					{
						network.GetFriends obj;
						ProtoReader.NoteObject(obj = new network.GetFriends(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetFriends obj;
			ProtoReader.NoteObject(obj = new network.GetFriends(), reader);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes status, message, the friends list as repeated field 3, the followers list as repeated
	/// field 4, and allowFollowing as field 5 only when true.
	/// </summary>
	private static void Write(network.GetFriendsResult instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(network.GetFriendsResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFriendsResult), instance.GetType());
		}
		int status = instance.status;
		if (status != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(status, writer);
		}
		string message = instance.message;
		if (message != null && message != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(message, writer);
		}
		System.Collections.Generic.List<network.TPlayer> friends = instance.friends;
		if (friends != null)
		{
			using (var friendEnumerator = friends.GetEnumerator())
			{
				while (friendEnumerator.MoveNext())
				{
					network.TPlayer friend = friendEnumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken friendToken = ProtoWriter.StartSubItem(friend, writer);
					Write(friend, writer);
					ProtoWriter.EndSubItem(friendToken, writer);
				}
			}
		}
		// Followers are written after all friends; because each list has its own field number, the
		// reader can tell them apart even though both hold TPlayer.
		System.Collections.Generic.List<network.TPlayer> followers = instance.followers;
		if (followers != null)
		{
			using (var followerEnumerator = followers.GetEnumerator())
			{
				while (followerEnumerator.MoveNext())
				{
					network.TPlayer follower = followerEnumerator.Current;
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken followerToken = ProtoWriter.StartSubItem(follower, writer);
					Write(follower, writer);
					ProtoWriter.EndSubItem(followerToken, writer);
				}
			}
		}
		bool allowFollowing = instance.allowFollowing;
		if (allowFollowing)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(allowFollowing, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads the five fields written above; fields 3 and 4 may each arrive as runs of TPlayer
	/// entries.
	/// </summary>
	private static network.GetFriendsResult Read(network.GetFriendsResult instance, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (instance == null)
					{
						network.GetFriendsResult obj;
						ProtoReader.NoteObject(obj = new network.GetFriendsResult(), reader);
						instance = obj;
					}
					instance.status = reader.ReadInt32();
					continue;
				
				case 2:
					if (instance == null)
					{
						network.GetFriendsResult obj;
						ProtoReader.NoteObject(obj = new network.GetFriendsResult(), reader);
						instance = obj;
					}
					string message = reader.ReadString();
					if (message != null)
					{
						instance.message = message;
					}
					continue;
				
				case 3:
					if (instance == null)
					{
						network.GetFriendsResult obj;
						ProtoReader.NoteObject(obj = new network.GetFriendsResult(), reader);
						instance = obj;
					}
					// Field 3 is repeated: each consecutive field-3 entry is read as one friend by
					// the loop below.
					System.Collections.Generic.List<network.TPlayer> friends = instance.friends;
					if (friends == null)
					{
						friends = new System.Collections.Generic.List<network.TPlayer>();
					}
					{
						// If field-3 and field-4 entries are interleaved in the stream, each run
						// ends at the first header of the other number, and the outer loop then
						// starts the next run.
						int friendField = reader.FieldNumber;
						do
						{
							SubItemToken friendToken = ProtoReader.StartSubItem(reader);
							network.TPlayer friend = Read(default(network.TPlayer), reader);
							ProtoReader.EndSubItem(friendToken, reader);
							friends.Add(friend);
						}
						while (reader.TryReadFieldHeader(friendField));
					}
					continue;
				
				case 4:
					if (instance == null)
					{
						network.GetFriendsResult obj;
						ProtoReader.NoteObject(obj = new network.GetFriendsResult(), reader);
						instance = obj;
					}
					System.Collections.Generic.List<network.TPlayer> followers = instance.followers;
					if (followers == null)
					{
						followers = new System.Collections.Generic.List<network.TPlayer>();
					}
					{
						// Followers use the same run-reading pattern with field number 4; each
						// element is read into a new TPlayer.
						int followerField = reader.FieldNumber;
						do
						{
							SubItemToken followerToken = ProtoReader.StartSubItem(reader);
							network.TPlayer follower = Read(default(network.TPlayer), reader);
							ProtoReader.EndSubItem(followerToken, reader);
							followers.Add(follower);
						}
						while (reader.TryReadFieldHeader(followerField));
					}
					continue;
				
				case 5:
					if (instance == null)
					{
						network.GetFriendsResult obj;
						ProtoReader.NoteObject(obj = new network.GetFriendsResult(), reader);
						instance = obj;
					}
					// Field 5 is decoded as a varint boolean; when it is absent, an existing
					// instance keeps its previous value.
					instance.allowFollowing = reader.ReadBoolean();
					continue;
				
				default:
					if (instance == null)
					{
						network.GetFriendsResult obj;
						ProtoReader.NoteObject(obj = new network.GetFriendsResult(), reader);
						instance = obj;
					}
					reader.AppendExtensionData(instance);
					continue;
			}
		}
		if (instance == null)
		{
			network.GetFriendsResult obj;
			ProtoReader.NoteObject(obj = new network.GetFriendsResult(), reader);
			instance = obj;
		}
		return instance;
	}
}
