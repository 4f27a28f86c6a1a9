using System;
using ProtoBuf.Meta;

public sealed partial class NetworkSerializer : TypeModel
{
	private static network.Packet.Type Read(network.Packet.Type x, ProtoBuf.ProtoReader source)
	{
		int num = source.ReadInt32();
		switch (num)
		{
			case 100: return network.Packet.Type.heart_beat;
			case 101: return network.Packet.Type.error;
			case 102: return network.Packet.Type.response;
			case 103: return network.Packet.Type.ping;
			case 104: return network.Packet.Type.ping_response;
			case 105: return network.Packet.Type.compensate;
			case 106: return network.Packet.Type.room_list;
			case 107: return network.Packet.Type.room_join;
			case 108: return network.Packet.Type.room_create;
			case 109: return network.Packet.Type.player_joined;
			case 110: return network.Packet.Type.player_left;
			case 111: return network.Packet.Type.game_chat;
			case 112: return network.Packet.Type.remote_function_call;
			case 113: return network.Packet.Type.game_player_new_remote;
			case 114: return network.Packet.Type.game_player_move;
			case 115: return network.Packet.Type.game_snapshot;
			case 117: return network.Packet.Type.game_player_show_emote;
			case 118: return network.Packet.Type.game_player_hide_emote;
			case 119: return network.Packet.Type.game_player_walk;
			case 120: return network.Packet.Type.game_player_set_palette_idx;
			case 121: return network.Packet.Type.game_set_term;
			case 122: return network.Packet.Type.game_player_set_name;
			case 123: return network.Packet.Type.room_left;
			case 124: return network.Packet.Type.room_join_new;
			case 126: return network.Packet.Type.game_player_new_local;
			case 127: return network.Packet.Type.heart_beat_response;
			case 128: return network.Packet.Type.game_object_event;
			case 129: return network.Packet.Type.object_own;
			case 130: return network.Packet.Type.object_destroy;
			case 131: return network.Packet.Type.object_new_local;
			case 132: return network.Packet.Type.object_new_remote;
			case 134: return network.Packet.Type.object_sync;
			case 135: return network.Packet.Type.object_destroyed;
			case 136: return network.Packet.Type.object_released;
			case 137: return network.Packet.Type.flag_game_section_done;
			case 138: return network.Packet.Type.game_start;
			case 139: return network.Packet.Type.game_over;
			case 140: return network.Packet.Type.leave_game;
			case 141: return network.Packet.Type.game_assign_role;
			case 142: return network.Packet.Type.game_role_stats;
			case 143: return network.Packet.Type.game_set_stat;
			case 144: return network.Packet.Type.game_set_stat_blocked;
			case 145: return network.Packet.Type.game_set_stat_succeeded;
			case 146: return network.Packet.Type.game_set_stat_overridden;
			case 147: return network.Packet.Type.object_timed_event_between;
			case 148: return network.Packet.Type.object_generic_event;
			case 149: return network.Packet.Type.object_request_closest;
			case 150: return network.Packet.Type.object_request_random;
			case 151: return network.Packet.Type.object_request_target;
			case 152: return network.Packet.Type.object_watch_reciprocal;
			case 153: return network.Packet.Type.object_watch_collision;
			case 154: return network.Packet.Type.object_multi_update;
			case 155: return network.Packet.Type.control_spawn;
			case 156: return network.Packet.Type.game_lifetimers_start;
			case 157: return network.Packet.Type.game_target;
			case 158: return network.Packet.Type.game_target_n;
			case 159: return network.Packet.Type.game_new_timers_available;
			case 160: return network.Packet.Type.game_waiting_room;
			case 161: return network.Packet.Type.game_new_objects_available;
			case 162: return network.Packet.Type.game_new_strings_available;
			case 163: return network.Packet.Type.game_bad_unit;
			case 164: return network.Packet.Type.game_bad_peer;
			case 165: return network.Packet.Type.game_section_order_prefixes;
			case 166: return network.Packet.Type.game_section_order_suffixes;
			case 167: return network.Packet.Type.game_next_section;
			case 168: return network.Packet.Type.timer_start;
			case 169: return network.Packet.Type.timer_update;
			case 170: return network.Packet.Type.timer_done;
			case 171: return network.Packet.Type.game_variable;
			case 172: return network.Packet.Type.game_build_setting;
			case 173: return network.Packet.Type.game_target_unit;
			case 174: return network.Packet.Type.object_request_remote;
			case 175: return network.Packet.Type.timer_sync;
			case 176: return network.Packet.Type.timer_got;
			case 177: return network.Packet.Type.game_request_create_object;
			case 178: return network.Packet.Type.string_create;
			case 179: return network.Packet.Type.audio_record;
			case 180: return network.Packet.Type.audio_got;
			case 181: return network.Packet.Type.unit_create_random;
			case 182: return network.Packet.Type.game_read_rscript;
			case 183: return network.Packet.Type.game_section_do_deferred;
			case 184: return network.Packet.Type.game_section_done_deferred;
			case 185: return network.Packet.Type.flag_given_event;
			case 186: return network.Packet.Type.flag_taken_event;
			case 187: return network.Packet.Type.flag_dropped_event;
			case 188: return network.Packet.Type.flag_returned_event;
			case 189: return network.Packet.Type.token_godblessyou;
			case 190: return network.Packet.Type.error_in_script;
			case 191: return network.Packet.Type.game_give_stats;
			case 192: return network.Packet.Type.game_advantage_change;
			case 193: return network.Packet.Type.weapon_var;
			case 194: return network.Packet.Type.weapon_event;
			case 195: return network.Packet.Type.game_debug_data_req;
			case 196: return network.Packet.Type.game_debug_data_recv;
			case 197: return network.Packet.Type.object_watch_state_change;
			case 198: return network.Packet.Type.name_lookup_by_ID;
			case 199: return network.Packet.Type.id_lookup_by_name;
			case 200: return network.Packet.Type.stat_message;
			case 201: return network.Packet.Type.get_team_data;
			case 202: return network.Packet.Type.here_is_team_data;
			case 203: return network.Packet.Type.request_map;
			case 204: return network.Packet.Type.begin_map_data;
			case 205: return network.Packet.Type.map_data_snippit;
			case 206: return network.Packet.Type.map_data_done;
			case 207: return network.Packet.Type.here_is_map;
			case 208: return network.Packet.Type.map_end;
			case 209: return network.Packet.Type.get_levels;
			case 210: return network.Packet.Type.here_are_levels;
			case 211: return network.Packet.Type.update_latency;
			case 212: return network.Packet.Type.portal_set_destination;
			case 213: return network.Packet.Type.portal_activate;
			case 214: return network.Packet.Type.portal_sync;
			case 215: return network.Packet.Type.portal_set_id;
			case 216: return network.Packet.Type.object_text_message;
			case 217: return network.Packet.Type.game_error_restart;
			case 218: return network.Packet.Type.autosplit;
			case 219: return network.Packet.Type.start_speech;
			case 220: return network.Packet.Type.end_speech;
			case 221: return network.Packet.Type.start_segment;
			case 222: return network.Packet.Type.end_segment;
			case 223: return network.Packet.Type.login_autosplitter;
			case 224: return network.Packet.Type.login_autosplitter_ok;
			case 225: return network.Packet.Type.splitProgress;
			case 226: return network.Packet.Type.splitOnTime;
			case 227: return network.Packet.Type.resetLevel;
			case 228: return network.Packet.Type.splitOnGoal;
			case 229: return network.Packet.Type.splitOnBroadcastMessages;
			case 230: return network.Packet.Type.loadGame;
			case 231: return network.Packet.Type.started;
			case 232: return network.Packet.Type.challenge;
			case 233: return network.Packet.Type.challengeResponse;
			case 234: return network.Packet.Type.challengeAccepted;
			case 235: return network.Packet.Type.challengeResult;
			case 236: return network.Packet.Type.nextMap;
			case 237: return network.Packet.Type.nextPhysicsMod;
			case 238: return network.Packet.Type.clientReady;
			case 239: return network.Packet.Type.warpLevel;
			case 240: return network.Packet.Type.game_new_suicide;
			case 241: return network.Packet.Type.game_dead_object;
			case 242: return network.Packet.Type.game_player_suicide;
			case 243: return network.Packet.Type.game_audio_silence_global;
			case 244: return network.Packet.Type.game_audio_silence_one_source;
			case 245: return network.Packet.Type.player_new_name;
			case 246: return network.Packet.Type.game_object_set_owner;
			case 247: return network.Packet.Type.unit_set_damage;
			case 248: return network.Packet.Type.unit_resurrect;
			case 249: return network.Packet.Type.new_ammo;
			case 250: return network.Packet.Type.new_ammo_pickup;
			case 251: return network.Packet.Type.new_clip;
			case 252: return network.Packet.Type.ammo_change;
			case 253: return network.Packet.Type.new_weapon;
			case 254: return network.Packet.Type.ammo_dropped;
			case 255: return network.Packet.Type.update_terminal_pages;
			case 256: return network.Packet.Type.game_player_toggle_flashlight;
			case 257: return network.Packet.Type.game_player_melee_punch;
			case 258: return network.Packet.Type.game_player_melee_taunt;
			case 259: return network.Packet.Type.game_player_grenade_start_cook;
			case 260: return network.Packet.Type.game_player_action_ential;
			case 261: return network.Packet.Type.game_player_toggle_map;
			case 262: return network.Packet.Type.game_player_toggle_microphone;
			case 263: return network.Packet.Type.game_player_toggle_scoreboard;
			case 264: return network.Packet.Type.game_player_select_weapon;
			case 265: return network.Packet.Type.game_player_reload;
			case 266: return network.Packet.Type.weapon_primary;
			case 267: return network.Packet.Type.weapon_secondary;
			case 268: return network.Packet.Type.game_toggle_rear_view;
			case 269: return network.Packet.Type.game_change_side;
			case 270: return network.Packet.Type.game_player_cycle_net_weapons;
			case 271: return network.Packet.Type.game_pass_suicide;
			case 272: return network.Packet.Type.controller_do_action;
			case 273: return network.Packet.Type.game_variable_local_request;
			case 274: return network.Packet.Type.game_ability_change;
			case 275: return network.Packet.Type.game_player_ctf_hint;
			case 276: return network.Packet.Type.game_shooting_physics_global;
			case 277: return network.Packet.Type.game_player_give;
			case 278: return network.Packet.Type.game_player_pass_chat;
			case 279: return network.Packet.Type.player_flags;
			case 280: return network.Packet.Type.game_player_pet_target;
			case 281: return network.Packet.Type.game_player_pet_attack_target;
			case 282: return network.Packet.Type.game_player_pet_follow_player;
			case 283: return network.Packet.Type.game_player_pet_free;
			case 284: return network.Packet.Type.game_player_pet_do_not_speak;
			case 285: return network.Packet.Type.game_player_pet_patrol;
			case 286: return network.Packet.Type.game_player_location_ping;
			case 287: return network.Packet.Type.game_timer_remote_request;
			case 288: return network.Packet.Type.game_dispense_weapon;
			case 289: return network.Packet.Type.game_dispense_player;
			case 290: return network.Packet.Type.unit_clear;
			case 291: return network.Packet.Type.network_game_version;
			case 292: return network.Packet.Type.game_dispense_variable;
			case 293: return network.Packet.Type.game_dispense_between;
			case 294: return network.Packet.Type.game_can_give;
			case 295: return network.Packet.Type.game_give_weapons;
			case 296: return network.Packet.Type.game_give_items;
			case 297: return network.Packet.Type.game_ghost;
			case 298: return network.Packet.Type.game_privacy_enabled;
			case 299: return network.Packet.Type.game_boned;
			case 300: return network.Packet.Type.game_start_cannon;
			case 301: return network.Packet.Type.game_level_end;
			case 302: return network.Packet.Type.game_doesnt_suck;
			case 303: return network.Packet.Type.game_get_latency;
			case 304: return network.Packet.Type.game_here_is_latency;
			case 305: return network.Packet.Type.game_handicap;
			case 306: return network.Packet.Type.game_dark;
			case 307: return network.Packet.Type.game_dispense_text;
			case 308: return network.Packet.Type.game_solo;
			case 309: return network.Packet.Type.game_domination;
			case 310: return network.Packet.Type.game_dominators;
			case 311: return network.Packet.Type.game_owns_all;
			case 312: return network.Packet.Type.game_kill_limit_changed;
			case 313: return network.Packet.Type.game_new_scores;
			case 314: return network.Packet.Type.game_set_score;
			case 315: return network.Packet.Type.game_score_given;
			case 316: return network.Packet.Type.game_flag_score;
			case 317: return network.Packet.Type.game_control_change;
			case 318: return network.Packet.Type.game_vertex_set_height;
			case 319: return network.Packet.Type.game_dispense_suicide;
			case 320: return network.Packet.Type.game_weapon_change;
			case 321: return network.Packet.Type.game_color_change;
			case 322: return network.Packet.Type.game_accept_color_change;
			case 323: return network.Packet.Type.game_collapse_all;
			case 324: return network.Packet.Type.game_collapse_level;
			case 325: return network.Packet.Type.game_collapse_polygon;
			case 326: return network.Packet.Type.game_auto_pause_start;
			case 327: return network.Packet.Type.game_player_change_heat;
			case 328: return network.Packet.Type.game_player_set_poweuprocker;
			case 329: return network.Packet.Type.game_name_sync;
			case 330: return network.Packet.Type.game_set_conditionals;
			case 331: return network.Packet.Type.game_conditional_event;
			case 332: return network.Packet.Type.game_action_queue;
			case 333: return network.Packet.Type.game_give_weapons_between;
			case 334: return network.Packet.Type.game_give_items_between;
			case 335: return network.Packet.Type.object_watch_dead;
			case 336: return network.Packet.Type.object_watch_hanged;
			case 337: return network.Packet.Type.got_speech;
			case 338: return network.Packet.Type.object_watch_player;
			case 339: return network.Packet.Type.object_watch_hit;
			case 340: return network.Packet.Type.object_watch_benotified;
			case 341: return network.Packet.Type.object_watch_insubject;
			case 342: return network.Packet.Type.object_watch_within_range;
			case 343: return network.Packet.Type.object_watch_vertex;
			case 344: return network.Packet.Type.object_combat_curve_event;
			case 345: return network.Packet.Type.got_objects;
			case 346: return network.Packet.Type.here_are_objects;
			case 500: return network.Packet.Type.vote;
			case 501: return network.Packet.Type.vote_update;
			case 502: return network.Packet.Type.auth_begin;
			case 503: return network.Packet.Type.auth_id;
			case 504: return network.Packet.Type.auth_error;
			case 505: return network.Packet.Type.auth_result;
			case 506: return network.Packet.Type.auth_allowed;
		}
		source.ThrowEnumException(typeof(network.Packet.Type), num);
		return default(network.Packet.Type);
	}

	private static void Write(network.Ping value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(network.Ping))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.Ping), value.GetType());
		}
		float num = value.timeOld;
		if (num != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num, dest);
		}
		double num2 = value.time;
		if (num2 != 0.0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, dest);
			ProtoBuf.ProtoWriter.WriteDouble(num2, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	private static network.Ping Read(network.Ping value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new network.Ping();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			switch (num)
			{
				case 1:
					value.timeOld = source.ReadSingle();
					break;
				case 2:
					value.time = source.ReadDouble();
					break;
				default:
					source.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new network.Ping();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	private static void Write(network.PlayerJoined value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(network.PlayerJoined))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.PlayerJoined), value.GetType());
		}
		network.TPlayer player = value.player;
		ProtoBuf.SubItemToken token;
		if (player != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			token = ProtoBuf.ProtoWriter.StartSubItem(player, dest);
			Write(player, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		network.TRoom room = value.room;
		if (room != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			token = ProtoBuf.ProtoWriter.StartSubItem(room, dest);
			Write(room, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	private static network.PlayerJoined Read(network.PlayerJoined value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new network.PlayerJoined();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			ProtoBuf.SubItemToken token;
			switch (num)
			{
				case 1:
				{
					token = ProtoBuf.ProtoReader.StartSubItem(source);
					network.TPlayer player = Read(value.player, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (player != null)
					{
						value.player = player;
					}
					break;
				}
				case 2:
				{
					token = ProtoBuf.ProtoReader.StartSubItem(source);
					network.TRoom room = Read(value.room, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (room != null)
					{
						value.room = room;
					}
					break;
				}
				default:
					source.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new network.PlayerJoined();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	private static void Write(network.PlayerLeft value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(network.PlayerLeft))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.PlayerLeft), value.GetType());
		}
		long num = value.playerID;
		if (num != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(num, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	private static network.PlayerLeft Read(network.PlayerLeft value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new network.PlayerLeft();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			if (num == 1)
			{
				value.playerID = source.ReadInt64();
			}
			else
			{
				source.AppendExtensionData(value);
			}
		}
		if (value == null)
		{
			value = new network.PlayerLeft();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
}
