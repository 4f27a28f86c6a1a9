/*
 * Declares the protobuf-net message contracts for the mafia game wait, tutorial display, farm
 * visits and settings, the farm guestbook, pocket-money popups and the coin-and-sweets supply.
 * Each top-level class is the body of one message. Where a reply is defined, it is a nested class
 * named Result that carries an integer status, most often a message string, and any payload. Every
 * property only reads and writes a private backing field. protobuf-net identifies each property on
 * the wire by its ProtoMember number, not by its C# name. Each class keeps its own extension
 * object, so fields it does not declare survive being read and written again.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
	/// <summary>暗黒街を開始</summary>
	[global::ProtoBuf.ProtoContract(Name=@"WaitMafiaGame")]
	[Serializable]
	public class WaitMafiaGame : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Starts null. It is filled only through GetExtensionObject below, and it holds any
		/// incoming fields whose tag numbers this contract does not declare, so they are written
		/// back out when the object is serialized again.
		/// </summary>
		private IExtension extensionObject;


		/// <summary>
		/// The initial value equals the DefaultValue on the property, and protobuf-net writes
		/// nothing for a non-required member at its default. A fresh instance therefore adds no
		/// bytes for this field, and a receiver reads 0 whether the sender set 0 or sent nothing.
		/// </summary>
		private long _estimatedWaitTime = default(long);
		/// <summary>予想待ち時間</summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"estimatedWaitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long estimatedWaitTime
		{
			// The getter and setter are plain pass-throughs, so no range or unit check happens
			// here. Any validation of the wait time must be done by whoever fills or reads the
			// message.
			get { return _estimatedWaitTime; }
			set { _estimatedWaitTime = value; }
		}
		/// <summary>
		/// TwosComplement means a plain varint with seven bits per byte. For example, 300 goes out
		/// as two bytes, 0xAC 0x02, while a negative value such as -1 is sign-extended to 64 bits
		/// and always costs ten bytes.
		/// </summary>
		private long _currentWaitTime = default(long);
		/// <summary>現在の待ち時間</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"currentWaitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long currentWaitTime
		{
			get { return _currentWaitTime; }
			set { _currentWaitTime = value; }
		}
		/// <summary>
		/// Because 0 is the default and is left off the wire, a reader that gets 0 here cannot tell
		/// an explicit zero from a sender that never set the field.
		/// </summary>
		private int _winningStreak = default(int);
		/// <summary>連勝中だったら、勝利数</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"winningStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int winningStreak
		{
			get { return _winningStreak; }
			set { _winningStreak = value; }
		}
		/// <summary>
		/// Tags 4, 5 and 6 are the identities of these counters on the wire. Renaming the C#
		/// properties keeps old data readable, but changing the numbers makes each side read the
		/// wrong counter.
		/// </summary>
		private int _wins = default(int);
		/// <summary>勝利数</summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int wins
		{
			get { return _wins; }
			set { _wins = value; }
		}
		/// <summary>
		/// Same encoding as wins. A value at its default of 0 is omitted, so a player with no
		/// losses sends no bytes for this field.
		/// </summary>
		private int _loses = default(int);
		/// <summary>敗北数</summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"loses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int loses
		{
			get { return _loses; }
			set { _loses = value; }
		}
		/// <summary>
		/// Tag 6 is the last declared tag in this class. An incoming tag 7 or higher lands in
		/// extensionObject rather than being dropped.
		/// </summary>
		private int _escapes = default(int);
		/// <summary>エスケープ数</summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"escapes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int escapes
		{
			get { return _escapes; }
			set { _escapes = value; }
		}
		/// <summary>
		/// An explicit interface implementation, so it is reachable only through IExtensible. The
		/// field is passed by ref so the library helper can store a newly created extension in this
		/// instance when createIfMissing is true. With false, the helper returns the current
		/// object, which may be null.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

		/// <summary>暗黒街待ちをキャンセル</summary>
		[global::ProtoBuf.ProtoContract(Name=@"CancelWaitMafiaGame")]
		[Serializable]
		public class CancelWaitMafiaGame : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This class declares no members, so an instance serializes to an empty body unless
			/// unknown fields were read into the extension. The message carries nothing beyond its
			/// type.
			/// </summary>
			private IExtension extensionObject;

			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>見つけた暗黒街を開始</summary>
		[global::ProtoBuf.ProtoContract(Name=@"FoundMafiaGame")]
		[Serializable]
		public class FoundMafiaGame : global::ProtoBuf.IExtensible
		{

			/// <summary>
			/// Same extension holder as in the other contracts; it is used only when unknown tags
			/// are read.
			/// </summary>
			private IExtension extensionObject;

			/// <summary>
			/// The only payload of this message, sent as a varint under tag 1. It has no documented
			/// unit, and 0 is not written.
			/// </summary>
			private long _time = default(long);
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long time
			{
				get { return _time; }
				set { _time = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>ミッションのデータを表示する</summary>
		[global::ProtoBuf.ProtoContract(Name=@"ShowTutorial")]
		[Serializable]
		public class ShowTutorial : global::ProtoBuf.IExtensible
		{

			/// <summary>
			/// Holds unknown tags for the outer message only. The nested Result keeps its own
			/// separate extension field.
			/// </summary>
			private IExtension extensionObject;

			/// <summary>
			/// A plain int under tag 1. The nested Result also uses tag 1 for a field of the same
			/// name and type, so the number sent can come back unchanged.
			/// </summary>
			private int _tutorial = default(int);
			/// <summary>home.html?must_tutorial=xxx のxxx部分</summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tutorial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(int))]
			public int tutorial
			{
				get { return _tutorial; }
				set { _tutorial = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: ミッションのデータを表示する</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{

					/// <summary>
					/// Code must refer to this class as ShowTutorial.Result. Several outer classes
					/// in this namespace nest a contract also named Result, and only the enclosing
					/// C# type tells them apart.
					/// </summary>
					private IExtension extensionObject;

					/// <summary>
					/// Unlike the other Result classes here, this one has no message string, and
					/// its status sits at tag 2 instead of tag 1. Code that handles replies by tag
					/// number must special-case it.
					/// </summary>
					private int _tutorial = default(int);
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tutorial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int tutorial
					{
						get { return _tutorial; }
						set { _tutorial = value; }
					}

					/// <summary>
					/// Tag 2 here, while every other status in this namespace is tag 1. The default
					/// of 0 is omitted on the wire, just as elsewhere.
					/// </summary>
					private int _status = default(int);
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}

		/// <summary>ホームに戻るときに渡す</summary>
		[global::ProtoBuf.ProtoContract(Name=@"ClearFarm")]
		[Serializable]
		public class ClearFarm : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Like CancelWaitMafiaGame, this class has no declared fields and serializes to an
			/// empty body unless unknown fields were captured.
			/// </summary>
			private IExtension extensionObject;

			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>ポケットマネー
		/// 支援通貨と言うよくわからない名前のなっているポケットマネーのポップアップ表示をするリクエスト</summary>
		[global::ProtoBuf.ProtoContract(Name=@"ShowPocketMoneyPopup")]
		[Serializable]
		public class ShowPocketMoneyPopup : global::ProtoBuf.IExtensible
		{

			private IExtension extensionObject;

			/// <summary>
			/// Strings use the Default data format: a length prefix followed by UTF-8 bytes. An
			/// empty string matches the DefaultValue and is skipped, so a receiver reads "" both
			/// for an empty ID and for a missing one.
			/// </summary>
			private string _pocketMoneyID = "";
			/// <summary>ポケットマネーID</summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pocketMoneyID", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[DefaultValue("")]
			public string pocketMoneyID
			{
				get { return _pocketMoneyID; }
				set { _pocketMoneyID = value; }
			}

			/// <summary>
			/// The meaning of unitDataID and text below depends on this value. Any range check
			/// belongs to the code that reads it, because the setter accepts any int.
			/// </summary>
			private int _type = default(int);
			/// <summary>ポケットマネーの種類</summary>
			[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(int))]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}

			/// <summary>
			/// A long under tag 3. How to read it is decided by type above, so the two fields must
			/// be set together.
			/// </summary>
			private long _unitDataID = default(long);
			/// <summary>破壊の場合: 破壊された防衛ユニットのユニットデータID
			/// 建設の場合: 建設された建物のユニットデータID</summary>
			[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"unitDataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long unitDataID
			{
				get { return _unitDataID; }
				set { _unitDataID = value; }
			}

			/// <summary>
			/// An unset or empty text adds no bytes to the message.
			/// </summary>
			private string _text = "";
			/// <summary>その他の場合に入れる文字列</summary>
			[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[DefaultValue("")]
			public string text
			{
				get { return _text; }
				set { _text = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>受け取り</summary>
		[global::ProtoBuf.ProtoContract(Name=@"GetPocketMoney")]
		[Serializable]
		public class GetPocketMoney : global::ProtoBuf.IExtensible
		{

			private IExtension extensionObject;

			/// <summary>
			/// Same tag, type and name as pocketMoneyID in ShowPocketMoneyPopup, so a value read
			/// from that popup message can be copied here unchanged.
			/// </summary>
			private string _pocketMoneyID = "";
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pocketMoneyID", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[DefaultValue("")]
			public string pocketMoneyID
			{
				get { return _pocketMoneyID; }
				set { _pocketMoneyID = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>訪問した牧場 ; 牧場に入ったときに渡す</summary>
		[global::ProtoBuf.ProtoContract(Name=@"JoinPlayerFarm")]
		[Serializable]
		public class JoinPlayerFarm : global::ProtoBuf.IExtensible
		{

			private IExtension extensionObject;

			/// <summary>
			/// The only field, sent as a varint under tag 1. A playerID of 0 is indistinguishable
			/// on the wire from an absent one.
			/// </summary>
			private long _playerID = default(long);
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long playerID
			{
				get { return _playerID; }
				set { _playerID = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: 訪問した牧場</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{

					private IExtension extensionObject;

					/// <summary>
					/// The existing comments on other Result classes describe 0 as success. Because
					/// 0 is also the default and is omitted, a successful reply can have no status
					/// bytes at all.
					/// </summary>
					private int _status = default(int);
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}

					/// <summary>
					/// Defaults to "" and is not written when empty, so readers get "" rather than
					/// null when the sender omitted it.
					/// </summary>
					private string _message = "";
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string message
					{
						get { return _message; }
						set { _message = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}

		/// <summary>牧場の設定を変更する</summary>
		[global::ProtoBuf.ProtoContract(Name=@"ChangeFarmSettings")]
		[Serializable]
		public class ChangeFarmSettings : global::ProtoBuf.IExtensible
		{

			private IExtension extensionObject;

			/// <summary>
			/// Tag 1 carries the same kind of text as ChangeFarmIntroduction.text. Both messages
			/// encode the string identically, but under different contract names.
			/// </summary>
			private string _introduction = "";
			/// <summary>ユーザキャンプの牧場びとトーク</summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"introduction", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[DefaultValue("")]
			public string introduction
			{
				get { return _introduction; }
				set { _introduction = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: 牧場の設定を変更する</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{

					private IExtension extensionObject;

					private int _status = default(int);
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}
					private string _message = "";
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string message
					{
						get { return _message; }
						set { _message = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}

		/// <summary>牧場のゲストブック情報をロードする; 自分の牧場にアクセスしたとき、またはAPIからの通知があった場合に使用する</summary>
		[global::ProtoBuf.ProtoContract(Name=@"GetFarmGuestbook")]
		[Serializable]
		public class GetFarmGuestbook : global::ProtoBuf.IExtensible
		{

			private IExtension extensionObject;

			/// <summary>
			/// Identifies whose guestbook is wanted. It is sent as a varint and omitted when 0.
			/// </summary>
			private long _playerID = default(long);
			/// <summary>プレイヤーID</summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long playerID
			{
				get { return _playerID; }
				set { _playerID = value; }
			}
			/// <summary>
			/// When left at 0 it is not sent, so the server sees the same thing as an explicit
			/// zero.
			/// </summary>
			private long _maxID = default(long);
			/// <summary>返される記事IDの最大値; 指定されるID以降の記事を返す。サーバーが記事リストから同じ記事を二重送信するのを予防する</summary>
			[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"maxID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long maxID
			{
				get { return _maxID; }
				set { _maxID = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: 牧場のゲストブック情報をロードする</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{

					private IExtension extensionObject;

					private int _status = default(int);
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}

					private string _message = "";
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string message
					{
						get { return _message; }
						set { _message = value; }
					}

					/// <summary>
					/// Get-only and readonly, so the list object is created once per instance, and
					/// protobuf-net adds decoded items into it instead of assigning a new list.
					/// Deserializing into an instance that already holds entries appends to them,
					/// so clear the list before reusing an object. Each element is written as its
					/// own tag-3 entry, and an empty list writes nothing.
					/// </summary>
					private readonly List<TGuestbook> _guestbooks = new List<TGuestbook>();
					[global::ProtoBuf.ProtoMemberAttribute(3, Name=@"guestbooks", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public List<TGuestbook> guestbooks
					{
						get { return _guestbooks; }
					}

					/// <summary>
					/// A bool is sent as a one-byte varint. Since false is the default and omitted,
					/// only true actually travels on the wire.
					/// </summary>
					private bool _ended = false;
					[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"ended", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue(false)]
					public bool ended
					{
						get { return _ended; }
						set { _ended = value; }
					}

					/// <summary>
					/// Nested message under tag 5, written with a length prefix. It stays null when
					/// the sender left it out, so readers must check for null before use.
					/// </summary>
					private TPlayer _player = null;
					/// <summary>そのプレイヤーデータ</summary>
					[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue(null)]
					public TPlayer player
					{
						get { return _player; }
						set { _player = value; }
					}

					/// <summary>
					/// Same encoding as the introduction field in ChangeFarmSettings. An empty text
					/// is omitted.
					/// </summary>
					private string _introduction = "";
					[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"introduction", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string introduction
					{
						get { return _introduction; }
						set { _introduction = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}

		/// <summary>牧場でゲストブック記事を書く</summary>
		[global::ProtoBuf.ProtoContract(Name=@"PostFarmGuestbook")]
		[Serializable]
		public class PostFarmGuestbook : global::ProtoBuf.IExtensible
		{

			private IExtension extensionObject;

			private long _playerID = default(long);
			/// <summary>プレイヤーID</summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long playerID
			{
				get { return _playerID; }
				set { _playerID = value; }
			}

			/// <summary>
			/// The setter enforces no length, so the stated limits apply only if someone checks
			/// them. For example, 50 kana count as 50 characters but take 150 UTF-8 bytes inside
			/// the length-delimited field.
			/// </summary>
			private string _text = "";
			/// <summary>記事の長さはとりあえず50-140文字; 文字数 = utf8バイト数ではない</summary>
			[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[DefaultValue("")]
			public string text
			{
				get { return _text; }
				set { _text = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: 記事を追加した</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{

					private IExtension extensionObject;

					private int _status = default(int);
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}

					private string _message = "";
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string message
					{
						get { return _message; }
						set { _message = value; }
					}

					/// <summary>
					/// A nested message that defaults to null and is only written when set, so a
					/// failed post can arrive with no guestbook bytes at all.
					/// </summary>
					private TGuestbook _guestbook = null;
					/// <summary>POSTした記事内容; クライアントが再度取りに行くより自分で処理するほうが早い</summary>
					[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"guestbook", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue(null)]
					public TGuestbook guestbook
					{
						get { return _guestbook; }
						set { _guestbook = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}

		/// <summary>牧場の記事を消す</summary>
		[global::ProtoBuf.ProtoContract(Name=@"DeleteFarmGuestbook")]
		[Serializable]
		public class DeleteFarmGuestbook : global::ProtoBuf.IExtensible
		{

			private IExtension extensionObject;

			/// <summary>
			/// The only field. An id of 0 is the default and is not sent.
			/// </summary>
			private long _id = default(long);
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long id
			{
				get { return _id; }
				set { _id = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: 牧場の記事を削除した</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{

					private IExtension extensionObject;

					private int _status = default(int);
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}

					private string _message = "";
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string message
					{
						get { return _message; }
						set { _message = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}

		/// <summary>牧場の記事を更新する</summary>
		[global::ProtoBuf.ProtoContract(Name=@"UpdateFarmGuestbook")]
		[Serializable]
		public class UpdateFarmGuestbook : global::ProtoBuf.IExtensible
		{

			private IExtension extensionObject;

			/// <summary>
			/// Uses tag 1 like DeleteFarmGuestbook.id. Tag 2 below carries the new text.
			/// </summary>
			private long _id = default(long);
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long id
			{
				get { return _id; }
				set { _id = value; }
			}

			/// <summary>
			/// An empty string is not written, so a receiver reads an update to "" the same as an
			/// update with no text field.
			/// </summary>
			private string _text = "";
			[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[DefaultValue("")]
			public string text
			{
				get { return _text; }
				set { _text = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: 牧場の記事内容を更新した</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{

					private IExtension extensionObject;

					private int _status = default(int);
					/// <summary>0 = おk; 1 = 更新できなかった</summary>
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}

					private string _message = "";
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string message
					{
						get { return _message; }
						set { _message = value; }
					}

					/// <summary>
					/// Defaults to null and is not written while null, so readers must handle its
					/// absence even when status is 0.
					/// </summary>
					private TGuestbook _guestbook = null;
					[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"guestbook", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue(null)]
					public TGuestbook guestbook
					{
						get { return _guestbook; }
						set { _guestbook = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}

		/// <summary>現在のゲットできるコインとお菓子の提供ボタン</summary>
		[global::ProtoBuf.ProtoContract(Name=@"GetCoinSupplyInfo")]
		[Serializable]
		public class GetCoinSupplyInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Declares no fields, so the message body is empty apart from any unknown fields
			/// captured in the extension.
			/// </summary>
			private IExtension extensionObject;
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: 現在のゲットできるコインとお菓子の提供ボタンを返した</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{
					/// <summary>
					/// This reply's extension holder is separate from the one on GetCoinSupplyInfo.
					/// </summary>
					private IExtension extensionObject;

					private int _status = default(int);
					/// <summary>0 = おk; 1 = エラー</summary>
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}

					private string _message = "";
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string message
					{
						get { return _message; }
						set { _message = value; }
					}

					/// <summary>
					/// Tags 3 to 5 describe sweets and tags 6 to 8 describe coins, in the same
					/// order of level, current value and maximum. Any zero in these six fields is
					/// left off the wire, so unavailable entries arrive as absent.
					/// </summary>
					private int _giftLevel = default(int);
					/// <summary>お菓子を提供できる状態なら、お菓子の種類が確定しているレベルが出る
					/// そうでなければ、0を入れる</summary>
					[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"giftLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int giftLevel
					{
						get { return _giftLevel; }
						set { _giftLevel = value; }
					}

					/// <summary>
					/// A long varint. For example, 1000 coins of value takes two bytes on the wire,
					/// because each byte carries seven bits.
					/// </summary>
					private long _giftMoney = default(long);
					/// <summary>お菓子を提供できる状態なら、これから提供するお菓子を売った時のコイン価値が出る
					/// そうでなければ、0を入れる</summary>
					[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"giftMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(long))]
					public long giftMoney
					{
						get { return _giftMoney; }
						set { _giftMoney = value; }
					}

					/// <summary>
					/// Set only in the opposite case to giftMoney, so at most one of the pair is
					/// normally nonzero.
					/// </summary>
					private long _maxGiftMoney = default(long);
					/// <summary>お菓子を提供できる状態でないなら、これから提供するお菓子を売った時に得られるはずの最大コイン
					/// そうでなければ、0を入れる</summary>
					[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"maxGiftMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(long))]
					public long maxGiftMoney
					{
						get { return _maxGiftMoney; }
						set { _maxGiftMoney = value; }
					}

					/// <summary>
					/// Mirrors giftLevel for coins. It stays 0 and is omitted when coins cannot be
					/// supplied.
					/// </summary>
					private int _coinLevel = default(int);
					/// <summary>コインを提供できる状態なら、コインの種類が確定しているレベルが出る
					/// そうでなければ、0を入れる</summary>
					[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"coinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int coinLevel
					{
						get { return _coinLevel; }
						set { _coinLevel = value; }
					}

					/// <summary>
					/// An amount of coins rather than a sale value, and 0 when coins cannot be
					/// supplied.
					/// </summary>
					private long _coinMoney = default(long);
					/// <summary>コインを提供できる状態なら、これから提供するコインの量
					/// そうでなければ、0を入れる</summary>
					[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"coinMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(long))]
					public long coinMoney
					{
						get { return _coinMoney; }
						set { _coinMoney = value; }
					}

					/// <summary>
					/// A long under tag 8 and the last declared tag of this reply, so anything
					/// higher lands in the extension.
					/// </summary>
					private long _maxCoinMoney = default(long);
					/// <summary>コインを提供できる状態ならｍｘ数の方を返す</summary>
					[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"maxCoinMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(long))]
					public long maxCoinMoney
					{
						get { return _maxCoinMoney; }
						set { _maxCoinMoney = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}

		/// <summary>コインとお菓子を受け取る</summary>
		[global::ProtoBuf.ProtoContract(Name=@"GetCoinSupplyReward")]
		[Serializable]
		public class GetCoinSupplyReward : global::ProtoBuf.IExtensible
		{
			private IExtension extensionObject;

			/// <summary>
			/// Because 0 is the default and omitted, a request to receive coins has an empty body
			/// and is indistinguishable from one where type was never set. Only the sweets choice
			/// puts bytes on the wire.
			/// </summary>
			private int _type = default(int);
			/// <summary>0: コインを受け取る; 1: お菓子を受け取る</summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(int))]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: コインとお菓子を受け取る</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{

					/// <summary>
					/// Separate extension holder for this reply's unknown tags.
					/// </summary>
					private IExtension extensionObject;

					/// <summary>
					/// A plain int. The setter does not restrict it to the two values its comment
					/// names, so other values pass through unchanged.
					/// </summary>
					private int _status = default(int);
					/// <summary>0 = おk; 1 = エラー</summary>
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}

					private string _message = "";
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string message
					{
						get { return _message; }
						set { _message = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}

		/// <summary>牧場の牧場びとトークを変更する; -> ChangeFarmSettings.cs</summary>
		[global::ProtoBuf.ProtoContract(Name=@"ChangeFarmIntroduction")]
		[Serializable]
		public class ChangeFarmIntroduction : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Same extension pattern as the other contracts; it is created only when unknown tags
			/// are read.
			/// </summary>
			private IExtension extensionObject;

			/// <summary>
			/// Tag 1, the same tag and encoding as introduction in ChangeFarmSettings. An empty
			/// text adds no bytes.
			/// </summary>
			private string _text = "";
			/// <summary>ユーザキャンプの牧場びとトーク</summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[DefaultValue("")]
			public string text
			{
				get { return _text; }
				set { _text = value; }
			}
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

				/// <summary>応答: 牧場の牧場びとトークを更新した</summary>
				[global::ProtoBuf.ProtoContract(Name=@"Result")]
				[Serializable]
				public class Result : global::ProtoBuf.IExtensible
				{

					private IExtension extensionObject;

					/// <summary>
					/// As in every other reply, the default of 0 is not written, so a reply whose
					/// status reads 0 may contain only a message or nothing at all.
					/// </summary>
					private int _status = default(int);
					/// <summary>0 = おk; 1 = 更新できなかった</summary>
					[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					[DefaultValue(default(int))]
					public int status
					{
						get { return _status; }
						set { _status = value; }
					}

					/// <summary>
					/// Like the other message fields, it defaults to "" and is only sent when it is
					/// not empty.
					/// </summary>
					private string _message = "";
					[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
					[DefaultValue("")]
					public string message
					{
						get { return _message; }
						set { _message = value; }
					}
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}

		}
}
