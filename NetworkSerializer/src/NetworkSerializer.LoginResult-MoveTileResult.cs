/*
 * Reads and writes several network message types in the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter. Each Read method loops over field headers and
 * matches each field number to a member. It creates the target object only when it first needs one
 * and keeps any field number it does not recognise as extension data. Each Write method rejects
 * derived types and emits members in ascending field order, leaving out zero, null and
 * empty-string values. It then re-emits the stored extension data. Nested messages go through
 * StartSubItem/EndSubItem and the Read/Write overload for the nested type, so every type is
 * handled by the matching pair of methods.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class NetworkSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Fills a LoginResult from the reader, or merges into obj when the caller passes an existing
	/// instance. Recognised field numbers are 1, 2, 3, 5, 6 and 10 through 17. Any other number,
	/// including 4, 7, 8 and 9, falls through every test to the innermost branch and is stored as
	/// extension data. A field that appears twice overwrites the earlier scalar value, which
	/// follows protobuf's last-one-wins rule.
	/// </summary>
	private static network.LoginResult Read(network.LoginResult obj, ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the message, or at the end of the current
		// sub-item when called inside one, so the loop stops there.
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 5) {
							if (field != 6) {
								if (field != 10) {
									if (field != 11) {
										if (field != 12) {
											if (field != 13) {
												if (field != 14) {
													if (field != 15) {
														if (field != 16) {
															if (field != 17) {
																// The object is built only when the first field
																// arrives. NoteObject registers the new instance
																// with the reader before any of its contents are
																// read.
																if (obj == null) {
																	network.LoginResult created = new network.LoginResult();
																	ProtoBuf.ProtoReader.NoteObject(created, reader);
																	obj = created;
																}
																// Keeping the unknown field on obj lets a later
																// Write re-emit it through AppendExtensionData, so
																// the data survives a read-then-write round trip.
																reader.AppendExtensionData(obj);
															} else {
																if (obj == null) {
																	network.LoginResult created = new network.LoginResult();
																	ProtoBuf.ProtoReader.NoteObject(created, reader);
																	obj = created;
																}
																// Field 17 is read as a 64-bit varint.
																obj.mainEdgeID = reader.ReadInt64();
															}
														} else {
															if (obj == null) {
																network.LoginResult created = new network.LoginResult();
																ProtoBuf.ProtoReader.NoteObject(created, reader);
																obj = created;
															}
															System.Collections.Generic.List<network.TEdge> edges = obj.edges;
															if (edges == null) {
																edges = new System.Collections.Generic.List<network.TEdge>();
															}
															// Repeated entries with the same field number are
															// consumed in one pass. TryReadFieldHeader takes the
															// next header only when it matches repeatedField.
															// For example, three consecutive field-16 entries
															// add three TEdge items before control returns to
															// the outer loop.
															int repeatedField = reader.FieldNumber;
															do {
																// Each element is length-delimited. The token limits
																// the reader to that element, so the nested Read
																// stops at its end, and EndSubItem must be called
																// with that token before the next element.
																SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
																// Passing null makes the nested Read create a fresh
																// TEdge for each element rather than merging into a
																// previous one.
																network.TEdge item = Read((network.TEdge)null, reader);
																ProtoBuf.ProtoReader.EndSubItem(token, reader);
																edges.Add(item);
															} while (reader.TryReadFieldHeader(repeatedField));
														}
													} else {
														if (obj == null) {
															network.LoginResult created = new network.LoginResult();
															ProtoBuf.ProtoReader.NoteObject(created, reader);
															obj = created;
														}
														// Field 15 is a varint read as a boolean.
														obj.enableCoupon = reader.ReadBoolean();
													}
												} else {
													if (obj == null) {
														network.LoginResult created = new network.LoginResult();
														ProtoBuf.ProtoReader.NoteObject(created, reader);
														obj = created;
													}
													// The value is assigned only when ReadString returns
													// non-null. If it returns null, the existing
													// noticeImageURL is left in place.
													string text = reader.ReadString();
													if (text != null) {
														obj.noticeImageURL = text;
													}
												}
											} else {
												if (obj == null) {
													network.LoginResult created = new network.LoginResult();
													ProtoBuf.ProtoReader.NoteObject(created, reader);
													obj = created;
												}
												System.Collections.Generic.List<network.TEvent> events = obj.events;
												if (events == null) {
													events = new System.Collections.Generic.List<network.TEvent>();
												}
												// Field 13 follows the same pattern as field 16,
												// gathering consecutive TEvent entries in one
												// do-while pass.
												int repeatedField = reader.FieldNumber;
												do {
													SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
													network.TEvent item = Read((network.TEvent)null, reader);
													ProtoBuf.ProtoReader.EndSubItem(token, reader);
													events.Add(item);
												} while (reader.TryReadFieldHeader(repeatedField));
											}
										} else {
											if (obj == null) {
												network.LoginResult created = new network.LoginResult();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											string text = reader.ReadString();
											if (text != null) {
												obj.noticeButtonText = text;
											}
										}
									} else {
										if (obj == null) {
											network.LoginResult created = new network.LoginResult();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										string text = reader.ReadString();
										if (text != null) {
											obj.noticeButtonURL = text;
										}
									}
								} else {
									if (obj == null) {
										network.LoginResult created = new network.LoginResult();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									string text = reader.ReadString();
									if (text != null) {
										obj.noticeText = text;
									}
								}
							} else {
								if (obj == null) {
									network.LoginResult created = new network.LoginResult();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								string text = reader.ReadString();
								if (text != null) {
									obj.snsID = text;
								}
							}
						} else {
							if (obj == null) {
								network.LoginResult created = new network.LoginResult();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// Field 5 is a varint read as a boolean.
							obj.didSignup = reader.ReadBoolean();
						}
					} else {
						if (obj == null) {
							network.LoginResult created = new network.LoginResult();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// Field 3 is a nested message. Passing the current obj.player lets a
						// second field-3 entry merge into the same player instead of replacing it.
						// The member is updated only when the nested Read returns an instance.
						SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						network.TPlayer player = Read(obj.player, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (player != null) {
							obj.player = player;
						}
					}
				} else {
					if (obj == null) {
						network.LoginResult created = new network.LoginResult();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text = reader.ReadString();
					if (text != null) {
						obj.message = text;
					}
				}
			} else {
				if (obj == null) {
					network.LoginResult created = new network.LoginResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 1 is a 32-bit varint.
				obj.status = reader.ReadInt32();
			}
		}
		// A message with no fields still produces a new instance, so a caller who passed null
		// always gets an object back.
		if (obj == null) {
			network.LoginResult created = new network.LoginResult();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// MakePublic has no mapped members, so writing it only re-emits the extension data captured by
	/// an earlier Read. A derived type is refused because its extra members would not be written.
	/// </summary>
	private static void Write(network.MakePublic obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(network.MakePublic)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.MakePublic), obj.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Every field of a MakePublic message is unmapped and therefore goes to extension data. An
	/// empty message still yields a new instance.
	/// </summary>
	private static network.MakePublic Read(network.MakePublic obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (obj == null) {
				network.MakePublic created = new network.MakePublic();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null) {
			network.MakePublic created = new network.MakePublic();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// name is written as field 1 only when it is neither null nor empty. After a round trip, an
	/// empty name therefore reads back as whatever default the type gives it.
	/// </summary>
	private static void Write(network.MapObjectDetouched obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(network.MapObjectDetouched)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.MapObjectDetouched), obj.GetType());
		}
		string name = obj.name;
		if (name != null) {
			if (name != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Field 1 goes to name, and every other field number is kept as extension data. The object is
	/// created on the first field, or after the loop when the message is empty.
	/// </summary>
	private static network.MapObjectDetouched Read(network.MapObjectDetouched obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (obj == null) {
					network.MapObjectDetouched created = new network.MapObjectDetouched();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			} else {
				if (obj == null) {
					network.MapObjectDetouched created = new network.MapObjectDetouched();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				string text = reader.ReadString();
				if (text != null) {
					obj.name = text;
				}
			}
		}
		if (obj == null) {
			network.MapObjectDetouched created = new network.MapObjectDetouched();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes name as field 1 and ownerID as field 2. An ownerID of 0 writes nothing, so reading it
	/// back leaves ownerID at its default.
	/// </summary>
	private static void Write(network.MapObjectTouched obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(network.MapObjectTouched)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.MapObjectTouched), obj.GetType());
		}
		string name = obj.name;
		if (name != null) {
			if (name != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
		}
		long ownerID = obj.ownerID;
		if (ownerID != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(ownerID, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Field 1 sets name, field 2 sets ownerID as a 64-bit varint, and any other field number is
	/// stored as extension data.
	/// </summary>
	private static network.MapObjectTouched Read(network.MapObjectTouched obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (obj == null) {
						network.MapObjectTouched created = new network.MapObjectTouched();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					reader.AppendExtensionData(obj);
				} else {
					if (obj == null) {
						network.MapObjectTouched created = new network.MapObjectTouched();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					obj.ownerID = reader.ReadInt64();
				}
			} else {
				if (obj == null) {
					network.MapObjectTouched created = new network.MapObjectTouched();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				string text = reader.ReadString();
				if (text != null) {
					obj.name = text;
				}
			}
		}
		if (obj == null) {
			network.MapObjectTouched created = new network.MapObjectTouched();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes playerID as field 1 (skipped when 0) and text as field 2 (skipped when null or
	/// empty). Fields are emitted in ascending order, although the Read side accepts them in any
	/// order.
	/// </summary>
	private static void Write(network.MessageFriend obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(network.MessageFriend)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.MessageFriend), obj.GetType());
		}
		long playerID = obj.playerID;
		if (playerID != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(playerID, writer);
		}
		string text = obj.text;
		if (text != null) {
			if (text != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(text, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Field 1 sets playerID and field 2 sets text, which is assigned only when the string read is
	/// non-null. Any other field number is kept as extension data.
	/// </summary>
	private static network.MessageFriend Read(network.MessageFriend obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (obj == null) {
						network.MessageFriend created = new network.MessageFriend();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					reader.AppendExtensionData(obj);
				} else {
					if (obj == null) {
						network.MessageFriend created = new network.MessageFriend();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text = reader.ReadString();
					if (text != null) {
						obj.text = text;
					}
				}
			} else {
				if (obj == null) {
					network.MessageFriend created = new network.MessageFriend();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.playerID = reader.ReadInt64();
			}
		}
		if (obj == null) {
			network.MessageFriend created = new network.MessageFriend();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes status as field 1 and message as field 2. A status of 0 with an empty message leaves
	/// only the extension data in the output.
	/// </summary>
	private static void Write(network.MessageFriendResult obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(network.MessageFriendResult)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.MessageFriendResult), obj.GetType());
		}
		int status = obj.status;
		if (status != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(status, writer);
		}
		string message = obj.message;
		if (message != null) {
			if (message != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(message, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Field 1 sets status and field 2 sets message. Every other field number is stored as
	/// extension data so it can be written back later.
	/// </summary>
	private static network.MessageFriendResult Read(network.MessageFriendResult obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (obj == null) {
						network.MessageFriendResult created = new network.MessageFriendResult();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					reader.AppendExtensionData(obj);
				} else {
					if (obj == null) {
						network.MessageFriendResult created = new network.MessageFriendResult();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text = reader.ReadString();
					if (text != null) {
						obj.message = text;
					}
				}
			} else {
				if (obj == null) {
					network.MessageFriendResult created = new network.MessageFriendResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.status = reader.ReadInt32();
			}
		}
		if (obj == null) {
			network.MessageFriendResult created = new network.MessageFriendResult();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Emits the layer, source coordinates, tile and destination coordinates as fields 1 to 6. Any
	/// coordinate equal to 0 is omitted. For a move from (0,3) to (2,0) with a non-zero layer, only
	/// fields 1, 3 and 5 plus the tile are written. A negative int32 written as a varint takes ten
	/// bytes on the wire.
	/// </summary>
	private static void Write(network.MoveTile obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(network.MoveTile)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.MoveTile), obj.GetType());
		}
		int layerID = obj.layerID;
		if (layerID != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(layerID, writer);
		}
		int srcPosX = obj.srcPosX;
		if (srcPosX != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(srcPosX, writer);
		}
		int srcPosY = obj.srcPosY;
		if (srcPosY != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(srcPosY, writer);
		}
		network.TTile tile = obj.tile;
		if (tile != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			// StartSubItem opens a length-delimited block for the tile, and EndSubItem fills in
			// its length once the nested Write has finished. The token ties the two calls
			// together, so they must stay paired around that single Write.
			SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tile, writer);
			Write(tile, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		int destPosX = obj.destPosX;
		if (destPosX != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(destPosX, writer);
		}
		int destPosY = obj.destPosY;
		if (destPosY != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(destPosY, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Field numbers 1 to 6 match the layout used by the MoveTile Write method. An existing obj is
	/// merged into, and unknown fields go to extension data.
	/// </summary>
	private static network.MoveTile Read(network.MoveTile obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (field != 6) {
									if (obj == null) {
										network.MoveTile created = new network.MoveTile();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									reader.AppendExtensionData(obj);
								} else {
									if (obj == null) {
										network.MoveTile created = new network.MoveTile();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									obj.destPosY = reader.ReadInt32();
								}
							} else {
								if (obj == null) {
									network.MoveTile created = new network.MoveTile();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								obj.destPosX = reader.ReadInt32();
							}
						} else {
							if (obj == null) {
								network.MoveTile created = new network.MoveTile();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// The tile is read inside its own sub-item so the nested Read cannot
							// run past its length. Passing obj.tile merges repeated field-4
							// entries into one tile.
							SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							network.TTile tile = Read(obj.tile, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							if (tile != null) {
								obj.tile = tile;
							}
						}
					} else {
						if (obj == null) {
							network.MoveTile created = new network.MoveTile();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.srcPosY = reader.ReadInt32();
					}
				} else {
					if (obj == null) {
						network.MoveTile created = new network.MoveTile();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					obj.srcPosX = reader.ReadInt32();
				}
			} else {
				if (obj == null) {
					network.MoveTile created = new network.MoveTile();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.layerID = reader.ReadInt32();
			}
		}
		if (obj == null) {
			network.MoveTile created = new network.MoveTile();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Unlike the request, the tile here is field 6, and fields 1 and 2 carry status and message.
	/// The Read and Write methods for MoveTile.Result must keep these numbers in step with each
	/// other, not with MoveTile.
	/// </summary>
	private static void Write(network.MoveTile.Result obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(network.MoveTile.Result)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(network.MoveTile.Result), obj.GetType());
		}
		int status = obj.status;
		if (status != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(status, writer);
		}
		string message = obj.message;
		if (message != null) {
			if (message != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(message, writer);
			}
		}
		int layerID = obj.layerID;
		if (layerID != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(layerID, writer);
		}
		int posX = obj.posX;
		if (posX != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(posX, writer);
		}
		int posY = obj.posY;
		if (posY != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(posY, writer);
		}
		network.TTile tile = obj.tile;
		if (tile != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tile, writer);
			Write(tile, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Field 1 is status, 2 message, 3 layerID, 4 posX, 5 posY and 6 the nested tile. Any other
	/// field number is stored as extension data.
	/// </summary>
	private static network.MoveTile.Result Read(network.MoveTile.Result obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (field != 6) {
									if (obj == null) {
										network.MoveTile.Result created = new network.MoveTile.Result();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									reader.AppendExtensionData(obj);
								} else {
									if (obj == null) {
										network.MoveTile.Result created = new network.MoveTile.Result();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
									// An existing tile on obj is passed in so that a second
									// field-6 entry merges into it. obj.tile is replaced only when
									// the nested Read returns an instance.
									network.TTile tile = Read(obj.tile, reader);
									ProtoBuf.ProtoReader.EndSubItem(token, reader);
									if (tile != null) {
										obj.tile = tile;
									}
								}
							} else {
								if (obj == null) {
									network.MoveTile.Result created = new network.MoveTile.Result();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								obj.posY = reader.ReadInt32();
							}
						} else {
							if (obj == null) {
								network.MoveTile.Result created = new network.MoveTile.Result();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							obj.posX = reader.ReadInt32();
						}
					} else {
						if (obj == null) {
							network.MoveTile.Result created = new network.MoveTile.Result();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.layerID = reader.ReadInt32();
					}
				} else {
					if (obj == null) {
						network.MoveTile.Result created = new network.MoveTile.Result();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text = reader.ReadString();
					if (text != null) {
						obj.message = text;
					}
				}
			} else {
				if (obj == null) {
					network.MoveTile.Result created = new network.MoveTile.Result();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.status = reader.ReadInt32();
			}
		}
		// An empty message, such as one where every value was the default and nothing was written,
		// still returns a new Result rather than null.
		if (obj == null) {
			network.MoveTile.Result created = new network.MoveTile.Result();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
}
