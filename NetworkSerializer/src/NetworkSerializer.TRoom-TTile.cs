/*
 * Reads and writes several message classes in the protocol-buffer wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as static Read and Write overloads chosen by
 * parameter type. Each Read loops over field headers until ReadFieldHeader returns 0, creates its
 * object lazily on the first field it meets (or at the end), and registers it with NoteObject;
 * field numbers it does not map are kept on the object as extension data. Each Write rejects
 * subclasses, writes fields in ascending number order, skips zero, false, null and empty-string
 * values, and ends by appending stored extension data, so unmapped fields survive a read followed
 * by a write. The TRoom reader hands each nested player to the TPlayer reader.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using network;

public sealed partial class NetworkSerializer : TypeModel
{
	/// <summary>
	/// Fills the given TRoom, or a new one when instance is null, from the current message. Fields
	/// may arrive in any order. A scalar field that appears twice is simply assigned twice, so the
	/// last occurrence wins.
	/// </summary>
	private static TRoom Read(TRoom instance, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the next field number and records its wire type for the
		// following Read call; 0 marks the end of this message or sub-message and ends the loop.
		// For example, header byte 8 is field 1 with wire type varint (8 >> 3 = 1, 8 & 7 = 0).
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// Every case repeats this lazy creation, so an instance passed in by the caller is
				// merged into rather than replaced, and NoteObject registers a new object with the
				// reader as soon as it exists.
				if (instance == null)
				{
					TRoom tRoom = new TRoom();
					ProtoReader.NoteObject(tRoom, source);
					instance = tRoom;
				}
				instance.id = source.ReadInt64();
				continue;
			case 2:
			{
				if (instance == null)
				{
					TRoom tRoom2 = new TRoom();
					ProtoReader.NoteObject(tRoom2, source);
					instance = tRoom2;
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.secret = text;
				}
				continue;
			}
			case 3:
			{
				if (instance == null)
				{
					TRoom tRoom4 = new TRoom();
					ProtoReader.NoteObject(tRoom4, source);
					instance = tRoom4;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					instance.name = text2;
				}
				continue;
			}
			case 4:
				if (instance == null)
				{
					TRoom tRoom6 = new TRoom();
					ProtoReader.NoteObject(tRoom6, source);
					instance = tRoom6;
				}
				instance.state = source.ReadInt32();
				continue;
			case 5:
				if (instance == null)
				{
					TRoom tRoom7 = new TRoom();
					ProtoReader.NoteObject(tRoom7, source);
					instance = tRoom7;
				}
				instance.stateTimer = source.ReadSingle();
				continue;
			case 6:
				if (instance == null)
				{
					TRoom tRoom8 = new TRoom();
					ProtoReader.NoteObject(tRoom8, source);
					instance = tRoom8;
				}
				instance.maxPlayers = source.ReadInt32();
				continue;
			case 7:
				if (instance == null)
				{
					TRoom tRoom9 = new TRoom();
					ProtoReader.NoteObject(tRoom9, source);
					instance = tRoom9;
				}
				instance.mode = source.ReadInt32();
				continue;
			case 8:
			{
				if (instance == null)
				{
					TRoom tRoom10 = new TRoom();
					ProtoReader.NoteObject(tRoom10, source);
					instance = tRoom10;
				}
				List<TPlayer> list = instance.players ?? new List<TPlayer>();
				int fieldNumber = source.FieldNumber;
				// Each player arrives as its own length-delimited field 8. StartSubItem limits the
				// reader to that sub-message's length, so the nested reader's header loop stops at
				// its end. EndSubItem then restores the outer limit. TryReadFieldHeader takes the
				// next header only if it is field 8 again, so consecutive players are read in this
				// loop and any other field is left for the outer loop.
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					TPlayer item = Read((TPlayer)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 9:
				if (instance == null)
				{
					TRoom tRoom11 = new TRoom();
					ProtoReader.NoteObject(tRoom11, source);
					instance = tRoom11;
				}
				instance.masterPlayerID = source.ReadInt64();
				continue;
			case 10:
				if (instance == null)
				{
					TRoom tRoom12 = new TRoom();
					ProtoReader.NoteObject(tRoom12, source);
					instance = tRoom12;
				}
				instance.round = source.ReadInt32();
				continue;
			case 11:
			{
				if (instance == null)
				{
					TRoom tRoom13 = new TRoom();
					ProtoReader.NoteObject(tRoom13, source);
					instance = tRoom13;
				}
				// Field 11 accepts both encodings of a repeated float. With wire type String the
				// values are packed into one length-delimited block of 4-byte Fixed32 floats, read
				// until HasSubValue reports the block is used up; a 12-byte block gives 3 floats.
				// Otherwise each float carries its own header, and the do-while collects the
				// consecutive ones.
				List<float> list3 = instance.outsideTone ?? new List<float>();
				if (source.WireType == WireType.String)
				{
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Fixed32, source))
					{
						list3.Add(source.ReadSingle());
					}
					ProtoReader.EndSubItem(token2, source);
				}
				else
				{
					int fieldNumber2 = source.FieldNumber;
					do
					{
						list3.Add(source.ReadSingle());
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
				continue;
			}
			case 12:
				if (instance == null)
				{
					TRoom tRoom14 = new TRoom();
					ProtoReader.NoteObject(tRoom14, source);
					instance = tRoom14;
				}
				instance.chatEnabled = source.ReadBoolean();
				continue;
			case 13:
				if (instance == null)
				{
					TRoom tRoom15 = new TRoom();
					ProtoReader.NoteObject(tRoom15, source);
					instance = tRoom15;
				}
				instance.winTeam = source.ReadInt32();
				continue;
			case 14:
			{
				if (instance == null)
				{
					TRoom tRoom16 = new TRoom();
					ProtoReader.NoteObject(tRoom16, source);
					instance = tRoom16;
				}
				// Same two encodings as field 11, but with varint ints, so packed values have no
				// fixed width: 1 takes one byte and 300 takes two (0xAC 0x02), and the block is
				// read until HasSubValue finds no bytes left.
				List<int> list4 = instance.jobs ?? new List<int>();
				if (source.WireType == WireType.String)
				{
					SubItemToken token3 = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list4.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token3, source);
				}
				else
				{
					int fieldNumber3 = source.FieldNumber;
					do
					{
						list4.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber3));
				}
				continue;
			}
			case 15:
				if (instance == null)
				{
					TRoom tRoom17 = new TRoom();
					ProtoReader.NoteObject(tRoom17, source);
					instance = tRoom17;
				}
				instance.showOtherJobs = source.ReadBoolean();
				continue;
			case 16:
			{
				if (instance == null)
				{
					TRoom tRoom18 = new TRoom();
					ProtoReader.NoteObject(tRoom18, source);
					instance = tRoom18;
				}
				string text3 = source.ReadString();
				if (text3 != null)
				{
					instance.scoreText = text3;
				}
				continue;
			}
			default:
			{
				// Field numbers above 16 are dispatched here. 18 sets win, 19 sets winText, and 20
				// fills hideObjectByTypes in packed or unpacked form. Any other number, including
				// 17, is stored as extension data on the TRoom.
				if (num != 18)
				{
					if (num != 19)
					{
						if (num != 20)
						{
							if (instance == null)
							{
								TRoom tRoom20 = new TRoom();
								ProtoReader.NoteObject(tRoom20, source);
								instance = tRoom20;
							}
							// AppendExtensionData consumes the unknown field's value and keeps it
							// on the instance, which lets the loop continue at the next header
							// instead of stalling on unread bytes.
							source.AppendExtensionData(instance);
						}
						else
						{
							if (instance == null)
							{
								TRoom tRoom21 = new TRoom();
								ProtoReader.NoteObject(tRoom21, source);
								instance = tRoom21;
							}
							List<int> list5 = instance.hideObjectByTypes ?? new List<int>();
							if (source.WireType == WireType.String)
							{
								SubItemToken token4 = ProtoReader.StartSubItem(source);
								while (ProtoReader.HasSubValue(WireType.Variant, source))
								{
									list5.Add(source.ReadInt32());
								}
								ProtoReader.EndSubItem(token4, source);
							}
							else
							{
								int fieldNumber4 = source.FieldNumber;
								do
								{
									list5.Add(source.ReadInt32());
								}
								while (source.TryReadFieldHeader(fieldNumber4));
							}
						}
					}
					else
					{
						if (instance == null)
						{
							TRoom tRoom22 = new TRoom();
							ProtoReader.NoteObject(tRoom22, source);
							instance = tRoom22;
						}
						string text4 = source.ReadString();
						if (text4 != null)
						{
							instance.winText = text4;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						TRoom tRoom24 = new TRoom();
						ProtoReader.NoteObject(tRoom24, source);
						instance = tRoom24;
					}
					instance.win = source.ReadBoolean();
				}
				continue;
			}
			}
		}
		// Reached at the end of the message. An empty message, with no fields at all, still yields
		// a new registered TRoom rather than null.
		if (instance == null)
		{
			TRoom tRoom25 = new TRoom();
			ProtoReader.NoteObject(tRoom25, source);
			instance = tRoom25;
		}
		return instance;
	}

	/// <summary>
	/// Writes fields 1 to 8 and then 13; numbers 9 to 12 are not written for this type. Defaults
	/// are skipped, so a stub with only id = 5 and no extension data encodes as the two bytes 8, 5.
	/// </summary>
	private static void Write(TRoomStub instance, ProtoWriter dest)
	{
		// Requires the exact type: an instance of a subclass makes ThrowUnexpectedSubtype throw
		// before any bytes are written.
		if (instance.GetType() != typeof(TRoomStub))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TRoomStub), instance.GetType());
		}
		long num = instance.id;
		if (num != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
		string text = instance.name;
		// Null and "" are both skipped, so the reader cannot tell them apart; after a round trip
		// name keeps whatever value the new object starts with.
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		// A bool goes out only when true, as the varint 1. False is left off the wire, and the
		// reader's object keeps its default.
		bool hasSecret = instance.hasSecret;
		if (hasSecret)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(hasSecret, dest);
		}
		int num3 = instance.players;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		int num4 = instance.maxPlayers;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}
		int num5 = instance.mode;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
		}
		int num6 = instance.type;
		if (num6 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num6, dest);
		}
		string text2 = instance.details;
		if (text2 != null && text2 != "")
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(text2, dest);
		}
		long num7 = instance.edgeServerID;
		if (num7 != 0L)
		{
			// The header for field 13 with wire type varint is 13 << 3 | 0 = 104. That is below
			// 128, so it still fits in one byte.
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num7, dest);
		}
		// Re-emits any unknown fields captured by an earlier read, placed after the known fields.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Uses the same numbering as the TRoomStub writer. The switch handles 1 to 8, and because it
	/// has no default, any other number falls through to the code after it instead of looping.
	/// </summary>
	private static TRoomStub Read(TRoomStub instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					TRoomStub tRoomStub = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub, source);
					instance = tRoomStub;
				}
				instance.id = source.ReadInt64();
				continue;
			case 2:
			{
				if (instance == null)
				{
					TRoomStub tRoomStub2 = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub2, source);
					instance = tRoomStub2;
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.name = text;
				}
				continue;
			}
			case 3:
				if (instance == null)
				{
					TRoomStub tRoomStub4 = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub4, source);
					instance = tRoomStub4;
				}
				instance.hasSecret = source.ReadBoolean();
				continue;
			case 4:
				if (instance == null)
				{
					TRoomStub tRoomStub5 = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub5, source);
					instance = tRoomStub5;
				}
				instance.players = source.ReadInt32();
				continue;
			case 5:
				if (instance == null)
				{
					TRoomStub tRoomStub6 = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub6, source);
					instance = tRoomStub6;
				}
				instance.maxPlayers = source.ReadInt32();
				continue;
			case 6:
				if (instance == null)
				{
					TRoomStub tRoomStub7 = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub7, source);
					instance = tRoomStub7;
				}
				instance.mode = source.ReadInt32();
				continue;
			case 7:
				if (instance == null)
				{
					TRoomStub tRoomStub8 = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub8, source);
					instance = tRoomStub8;
				}
				instance.type = source.ReadInt32();
				continue;
			case 8:
			{
				if (instance == null)
				{
					TRoomStub tRoomStub9 = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub9, source);
					instance = tRoomStub9;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					instance.details = text2;
				}
				continue;
			}
			}
			// Field 13 sets edgeServerID. Every other unmatched number is stored as extension
			// data, which the writer appends back out.
			if (num != 13)
			{
				if (instance == null)
				{
					TRoomStub tRoomStub11 = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub11, source);
					instance = tRoomStub11;
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					TRoomStub tRoomStub12 = new TRoomStub();
					ProtoReader.NoteObject(tRoomStub12, source);
					instance = tRoomStub12;
				}
				instance.edgeServerID = source.ReadInt64();
			}
		}
		// An empty message yields a new, registered TRoomStub rather than null.
		if (instance == null)
		{
			TRoomStub tRoomStub13 = new TRoomStub();
			ProtoReader.NoteObject(tRoomStub13, source);
			instance = tRoomStub13;
		}
		return instance;
	}

	/// <summary>
	/// Strings use wire type String: header, varint length, then UTF-8 bytes. So name "ab" as field
	/// 3 encodes as 26, 2, 97, 98 (3 &lt;&lt; 3 | 2 = 26). Null or empty strings, id 0 and a false
	/// visible are omitted.
	/// </summary>
	private static void Write(TServer instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TServer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TServer), instance.GetType());
		}
		long num = instance.id;
		if (num != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
		string text = instance.country;
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		string text2 = instance.name;
		if (text2 != null && text2 != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(text2, dest);
		}
		string text3 = instance.host;
		if (text3 != null && text3 != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(text3, dest);
		}
		bool visible = instance.visible;
		if (visible)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(visible, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Maps fields 1 to 5 onto id, country, name, host and visible, matching the TServer writer.
	/// Because creation is lazy, an instance passed in keeps its values for any field absent from
	/// the stream.
	/// </summary>
	private static TServer Read(TServer instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					TServer tServer = new TServer();
					ProtoReader.NoteObject(tServer, source);
					instance = tServer;
				}
				instance.id = source.ReadInt64();
				continue;
			case 2:
			{
				if (instance == null)
				{
					TServer tServer2 = new TServer();
					ProtoReader.NoteObject(tServer2, source);
					instance = tServer2;
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.country = text;
				}
				continue;
			}
			case 3:
			{
				if (instance == null)
				{
					TServer tServer4 = new TServer();
					ProtoReader.NoteObject(tServer4, source);
					instance = tServer4;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					instance.name = text2;
				}
				continue;
			}
			case 4:
			{
				if (instance == null)
				{
					TServer tServer6 = new TServer();
					ProtoReader.NoteObject(tServer6, source);
					instance = tServer6;
				}
				string text3 = source.ReadString();
				if (text3 != null)
				{
					instance.host = text3;
				}
				continue;
			}
			case 5:
				if (instance == null)
				{
					TServer tServer8 = new TServer();
					ProtoReader.NoteObject(tServer8, source);
					instance = tServer8;
				}
				instance.visible = source.ReadBoolean();
				continue;
			}
			// Reached only for numbers outside 1 to 5, since every case ends in continue. The
			// value is kept as extension data.
			if (instance == null)
			{
				TServer tServer9 = new TServer();
				ProtoReader.NoteObject(tServer9, source);
				instance = tServer9;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			TServer tServer10 = new TServer();
			ProtoReader.NoteObject(tServer10, source);
			instance = tServer10;
		}
		return instance;
	}

	/// <summary>
	/// dataID and cooltimeAt are 64-bit varints and count a 32-bit varint. Small positive values
	/// take one or two bytes, and negative values take ten bytes each. Zeros are omitted.
	/// </summary>
	private static void Write(TSkill instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TSkill))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TSkill), instance.GetType());
		}
		long num = instance.dataID;
		if (num != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
		int num2 = instance.count;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		long num3 = instance.cooltimeAt;
		if (num3 != 0L)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num3, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Fields 1 to 3 fill dataID, count and cooltimeAt with the same integer widths the writer
	/// used. Any other number becomes extension data.
	/// </summary>
	private static TSkill Read(TSkill instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					TSkill tSkill = new TSkill();
					ProtoReader.NoteObject(tSkill, source);
					instance = tSkill;
				}
				instance.dataID = source.ReadInt64();
				continue;
			case 2:
				if (instance == null)
				{
					TSkill tSkill2 = new TSkill();
					ProtoReader.NoteObject(tSkill2, source);
					instance = tSkill2;
				}
				instance.count = source.ReadInt32();
				continue;
			case 3:
				if (instance == null)
				{
					TSkill tSkill3 = new TSkill();
					ProtoReader.NoteObject(tSkill3, source);
					instance = tSkill3;
				}
				instance.cooltimeAt = source.ReadInt64();
				continue;
			}
			if (instance == null)
			{
				TSkill tSkill4 = new TSkill();
				ProtoReader.NoteObject(tSkill4, source);
				instance = tSkill4;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			TSkill tSkill5 = new TSkill();
			ProtoReader.NoteObject(tSkill5, source);
			instance = tSkill5;
		}
		return instance;
	}

	/// <summary>
	/// Fields 1, 2 and 3 carry job, wins and loses. A TStat whose three values are all zero and
	/// that has no extension data writes no bytes at all.
	/// </summary>
	private static void Write(TStat instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TStat))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TStat), instance.GetType());
		}
		int num = instance.job;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = instance.wins;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = instance.loses;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Field numbers 1 to 3 fill job, wins and loses. An empty message, such as the one produced
	/// for an all-zero TStat, returns a fresh registered TStat.
	/// </summary>
	private static TStat Read(TStat instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					TStat tStat = new TStat();
					ProtoReader.NoteObject(tStat, source);
					instance = tStat;
				}
				instance.job = source.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					TStat tStat2 = new TStat();
					ProtoReader.NoteObject(tStat2, source);
					instance = tStat2;
				}
				instance.wins = source.ReadInt32();
				continue;
			case 3:
				if (instance == null)
				{
					TStat tStat3 = new TStat();
					ProtoReader.NoteObject(tStat3, source);
					instance = tStat3;
				}
				instance.loses = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				TStat tStat4 = new TStat();
				ProtoReader.NoteObject(tStat4, source);
				instance = tStat4;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			TStat tStat5 = new TStat();
			ProtoReader.NoteObject(tStat5, source);
			instance = tStat5;
		}
		return instance;
	}

	/// <summary>
	/// id is a string key written as field 1 only when non-empty. dataID, state and count are
	/// signed varints, while startAt and completeAt use the unsigned encoding.
	/// </summary>
	private static void Write(TTile instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TTile))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TTile), instance.GetType());
		}
		string text = instance.id;
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		int num = instance.dataID;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = instance.state;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		// WriteUInt32 keeps values above int.MaxValue positive on the wire and needs at most five
		// bytes; 0 is skipped like the other defaults.
		uint num3 = instance.startAt;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num3, dest);
		}
		uint num4 = instance.completeAt;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num4, dest);
		}
		int num5 = instance.count;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads startAt and completeAt back with ReadUInt32 to match the writer's unsigned encoding,
	/// so a value such as 3000000000 round-trips unchanged.
	/// </summary>
	private static TTile Read(TTile instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					TTile tTile = new TTile();
					ProtoReader.NoteObject(tTile, source);
					instance = tTile;
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.id = text;
				}
				continue;
			}
			case 2:
				if (instance == null)
				{
					TTile tTile3 = new TTile();
					ProtoReader.NoteObject(tTile3, source);
					instance = tTile3;
				}
				instance.dataID = source.ReadInt32();
				continue;
			case 3:
				if (instance == null)
				{
					TTile tTile4 = new TTile();
					ProtoReader.NoteObject(tTile4, source);
					instance = tTile4;
				}
				instance.state = source.ReadInt32();
				continue;
			case 4:
				if (instance == null)
				{
					TTile tTile5 = new TTile();
					ProtoReader.NoteObject(tTile5, source);
					instance = tTile5;
				}
				instance.startAt = source.ReadUInt32();
				continue;
			case 5:
				if (instance == null)
				{
					TTile tTile6 = new TTile();
					ProtoReader.NoteObject(tTile6, source);
					instance = tTile6;
				}
				instance.completeAt = source.ReadUInt32();
				continue;
			case 6:
				if (instance == null)
				{
					TTile tTile7 = new TTile();
					ProtoReader.NoteObject(tTile7, source);
					instance = tTile7;
				}
				instance.count = source.ReadInt32();
				continue;
			}
			// Reached only for numbers outside 1 to 6, since every case ends in continue. The
			// field is kept as extension data.
			if (instance == null)
			{
				TTile tTile8 = new TTile();
				ProtoReader.NoteObject(tTile8, source);
				instance = tTile8;
			}
			source.AppendExtensionData(instance);
		}
		// An empty message yields a new, registered TTile rather than null.
		if (instance == null)
		{
			TTile tTile9 = new TTile();
			ProtoReader.NoteObject(tTile9, source);
			instance = tTile9;
		}
		return instance;
	}
}
