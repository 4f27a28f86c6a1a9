// The message classes that the serializer and the game use.
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace network
{
    /// <summary>
    /// The request carries a name string in field 1 and a player id in field 2, and either one may
    /// stay at its default. Every class in this namespace is a plain property bag. protobuf-net
    /// reads and writes it only by the numbers in the ProtoMember attributes, so renaming a C#
    /// property leaves the bytes unchanged. Giving a property a new number makes its data
    /// unreadable to a peer that still uses the old number.
    /// </summary>
    [ProtoContract(Name = @"AddFriend")]
    public class AddFriend : IExtensible
    {
        /// <summary>
        /// This field holds data that protobuf-net cannot map to a declared member. While reading,
        /// any field number not listed in the class is stored here, and it is written out again
        /// when the object is serialized, so unknown fields pass through a read and write
        /// unchanged. It stays null until the first unknown field arrives or until
        /// GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this explicit IExtensible member. Extensible.GetExtensionObject
        /// creates the store through the ref argument only when it is still null and
        /// createIfMissing is true, so each instance gets at most one store and later calls return
        /// that same object. Because the implementation is explicit, it can only be reached through
        /// an IExtensible reference.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// DefaultValue("") must match the initializer. protobuf-net does not write a value equal
        /// to the declared default, and when a field is absent on reading it assigns nothing, so
        /// the receiver sees the initializer. With both set to the empty string, an empty name
        /// costs zero bytes and reads back as empty. A null name is not written either, so it also
        /// arrives as "" rather than null.
        /// </summary>
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        /// <summary>
        /// A long with no DataFormat is written as a base-128 varint. Under protobuf-net's implicit
        /// zero default, 0 is skipped. The value 300 takes two bytes after the key, and any
        /// negative id takes ten bytes, because the sign bit forces the full 64-bit width.
        /// </summary>
        [ProtoMember(2, Name = @"playerID")] public long playerID { get; set; }
    }
    /// <summary>
    /// An int status paired with a text message is a reply shape repeated across this namespace,
    /// but the numbering differs between look-alike types. Here status is field 1, while
    /// ChangeClanDescResult puts status at 2 and message at 1. A buffer written by one such type
    /// therefore cannot be read as the other, because field 1 would be a varint in one and a
    /// length-prefixed string in the other.
    /// </summary>
    [ProtoContract(Name = @"AddFriendResult")]
    public class AddFriendResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// A status of 0 is never written. A reply with status 0 and an empty message is therefore
        /// an empty byte sequence, and the receiver cannot tell it apart from a reply in which
        /// nothing was set.
        /// </summary>
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
    }
    /// <summary>
    /// An Alert carries an id, a text, an int type and a list of string arguments. AlertResult also
    /// uses field 1 for id, and id is the only key the two shapes share.
    /// </summary>
    [ProtoContract(Name = @"Alert")]
    public class Alert : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
        [ProtoMember(3, Name = @"type")] public int type { get; set; }
        /// <summary>
        /// This repeated string field has a getter and no setter, so protobuf-net cannot replace
        /// the list and instead adds each received element to the existing one. A freshly
        /// constructed instance ends up with exactly the sent items in order. Merging a second
        /// payload into the same instance appends to the list, so ["a"] merged with ["b","c"] gives
        /// three entries. An empty list writes nothing.
        /// </summary>
        [ProtoMember(4, Name = @"args")] public List<string> args { get; } = new List<string>();
    }
    [ProtoContract(Name = @"AlertResult")]
    public class AlertResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        /// <summary>
        /// result follows the same rules as the int status fields elsewhere: 0 is not sent and
        /// reads back as 0, so 0 is the only value a receiver cannot distinguish from absent.
        /// </summary>
        [ProtoMember(2, Name = @"result")] public int result { get; set; }
        [ProtoMember(3, Name = @"args")] public List<string> args { get; } = new List<string>();
    }
    /// <summary>
    /// The request carries an id and string args and has a nested Result reply type. Nesting only
    /// scopes the name: ApplyEvent has no property of type Result, so serializing an ApplyEvent
    /// never writes a Result. The two are read and written as separate messages, and C# code names
    /// the reply ApplyEvent.Result.
    /// </summary>
    [ProtoContract(Name = @"ApplyEvent")]
    public class ApplyEvent : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"args")] public List<string> args { get; } = new List<string>();
        /// <summary>
        /// Field numbers in a nested Result start again at 1, independent of the enclosing class.
        /// The layout status=1, message=2 recurs in several other nested Result classes, but each
        /// is a distinct CLR type that protobuf-net configures on its own. The shared contract name
        /// Result does not make them interchangeable in C#.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        }
    }
    /// <summary>
    /// This message identifies the member only by playerID in field 1, and its nested reply reuses
    /// the status-then-message layout.
    /// </summary>
    [ProtoContract(Name = @"BanClanMember")]
    public class BanClanMember : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        }
    }
    /// <summary>
    /// BanPlayer names its field targetID where BanClanMember uses playerID, but both are long
    /// field 1, so equal values give identical bytes. For id 5 the key is (1 &lt;&lt; 3) | 0 = 8,
    /// and the message encodes as 0x08 0x05 in both. Only the type the receiver chooses tells them
    /// apart.
    /// </summary>
    [ProtoContract(Name = @"BanPlayer")]
    public class BanPlayer : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"targetID")] public long targetID { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        }
    }
    /// <summary>
    /// BrushEnded, BrushMoved and BrushStarted all put a float list in field 1, so their point
    /// lists share one encoding. Nothing in these classes fixes how many floats make up one point
    /// or how long the list must be.
    /// </summary>
    [ProtoContract(Name = @"BrushEnded")]
    public class BrushEnded : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Each float is a four-byte fixed32. IsPacked is not set, so protobuf-net writes every
        /// element with its own one-byte key, and 10 floats take 50 bytes. On reading, protobuf-net
        /// accepts both the packed and the unpacked layout.
        /// </summary>
        [ProtoMember(1, Name = @"points")] public List<float> points { get; } = new List<float>();
    }
    [ProtoContract(Name = @"BrushMoved")]
    public class BrushMoved : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"points")] public List<float> points { get; } = new List<float>();
    }
    /// <summary>
    /// BrushStarted adds color, tool and lineWidth to the point list. Field number 4 is unused,
    /// which protobuf allows. If a peer does send field 4, it is kept in the extension store rather
    /// than dropped.
    /// </summary>
    [ProtoContract(Name = @"BrushStarted")]
    public class BrushStarted : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"points")] public List<float> points { get; } = new List<float>();
        /// <summary>
        /// color is a signed int in the default two's-complement form. A bit pattern with the top
        /// bit set, such as 0xFF000000 stored in an int, is negative and is written as a ten-byte
        /// varint. The uint color fields elsewhere in this namespace take at most five bytes for
        /// the same 32 bits.
        /// </summary>
        [ProtoMember(2, Name = @"color")] public int color { get; set; }
        [ProtoMember(3, Name = @"tool")] public int tool { get; set; }
        /// <summary>
        /// A float is always a four-byte fixed32. A lineWidth of 0 is not written, and any other
        /// value, 0.5 for example, costs five bytes including its key.
        /// </summary>
        [ProtoMember(5, Name = @"lineWidth")] public float lineWidth { get; set; }
    }
    /// <summary>
    /// isCorrect is the only field, and false counts as zero. A BuyBingo with isCorrect false
    /// therefore serializes to no bytes at all.
    /// </summary>
    [ProtoContract(Name = @"BuyBingo")]
    public class BuyBingo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"isCorrect")] public bool isCorrect { get; set; }
        /// <summary>
        /// The five reply fields are numbered in alphabetical order of their names. A new field
        /// needs an unused number such as 6. Renumbering to keep the alphabetical order would break
        /// every peer that uses the current numbers. pickedIndex and pickedNumber are separate
        /// ints, and nothing here ties one to the other.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"bingoPoints")] public int bingoPoints { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"pickedIndex")] public int pickedIndex { get; set; }
            [ProtoMember(4, Name = @"pickedNumber")] public int pickedNumber { get; set; }
            [ProtoMember(5, Name = @"status")] public int status { get; set; }
        }
    }
    /// <summary>
    /// This message has the same layout as BuyChangeName: a long itemID in field 1 and a name
    /// string in field 2. For equal values the two messages produce byte-identical bodies.
    /// </summary>
    [ProtoContract(Name = @"BuyChangeClanName")]
    public class BuyChangeClanName : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"itemID")] public long itemID { get; set; }
        [ProtoMember(2, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
    }
    /// <summary>
    /// Here color comes first and itemID second, the reverse of the order in the name-change
    /// messages. color is a uint, so even 0xFFFFFFFF encodes in five varint bytes, since 32 bits
    /// need ceil(32 / 7) = 5 groups.
    /// </summary>
    [ProtoContract(Name = @"BuyChangeClanNameColor")]
    public class BuyChangeClanNameColor : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// A color of 0 is the default and is not written. A receiver reads 0 both for an explicit
        /// zero and for an absent field.
        /// </summary>
        [ProtoMember(1, Name = @"color")] public uint color { get; set; }
        [ProtoMember(2, Name = @"itemID")] public long itemID { get; set; }
    }
    /// <summary>
    /// The layout matches BuyChangeClanName exactly, so only the C# type decides which request a
    /// buffer is read as.
    /// </summary>
    [ProtoContract(Name = @"BuyChangeName")]
    public class BuyChangeName : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"itemID")] public long itemID { get; set; }
        [ProtoMember(2, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
    }
    [ProtoContract(Name = @"BuyChangeNameColor")]
    public class BuyChangeNameColor : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"color")] public uint color { get; set; }
        [ProtoMember(2, Name = @"itemID")] public long itemID { get; set; }
    }
    /// <summary>
    /// This class declares no members. Any fields a peer sends are kept only in the extension
    /// store, where protobuf-net's Extensible helpers can reach them, and they are written back
    /// unchanged if the object is serialized again.
    /// </summary>
    [ProtoContract(Name = @"BuyChangePetName")]
    public class BuyChangePetName : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// BuyItem has three scalar fields. priceType and untilAtType are plain ints whose values this
    /// class does not restrict. A 0 in either field is not written and reads back as 0.
    /// </summary>
    [ProtoContract(Name = @"BuyItem")]
    public class BuyItem : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"itemID")] public long itemID { get; set; }
        [ProtoMember(2, Name = @"priceType")] public int priceType { get; set; }
        [ProtoMember(3, Name = @"untilAtType")] public int untilAtType { get; set; }
    }
    /// <summary>
    /// player is a nested TPlayer with no initializer. It is null when field 2 is absent, and a
    /// null value is not written, so readers must check it before touching its sub-objects.
    /// </summary>
    [ProtoContract(Name = @"BuyItemResult")]
    public class BuyItemResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(2, Name = @"player")] public TPlayer player { get; set; }
        [ProtoMember(3, Name = @"status")] public int status { get; set; }
    }
    /// <summary>
    /// BuyMegaphone pairs a uint color with a special flag and a text. GotMegaphone also holds text
    /// and color, but numbers them 1 and 2 the other way round. Field 1 is a varint in one type and
    /// a length-prefixed string in the other, so a buffer from one cannot be read as the other.
    /// </summary>
    [ProtoContract(Name = @"BuyMegaphone")]
    public class BuyMegaphone : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"color")] public uint color { get; set; }
        [ProtoMember(2, Name = @"special")] public bool special { get; set; }
        [ProtoMember(3, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
    }
    /// <summary>
    /// The request and its nested Result both declare nothing. Each serializes to zero bytes unless
    /// extension data was captured while reading.
    /// </summary>
    [ProtoContract(Name = @"BuyRandombox")]
    public class BuyRandombox : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// With no declared fields, every BuyWillText instance encodes to zero bytes unless it carries
    /// extension data.
    /// </summary>
    [ProtoContract(Name = @"BuyWillText")]
    public class BuyWillText : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// This class has an empty body. An empty instance serializes to zero bytes, which is the same
    /// for every empty class in this file, so the bytes alone cannot tell it apart from
    /// CancelWaitRankGame.
    /// </summary>
    [ProtoContract(Name = @"CancelWaitHideAndSeek")]
    public class CancelWaitHideAndSeek : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Like CancelWaitHideAndSeek, this message has no content of its own, and both serialize to
    /// the same empty byte sequence.
    /// </summary>
    [ProtoContract(Name = @"CancelWaitRankGame")]
    public class CancelWaitRankGame : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// The request itself is empty. Its Result uses exactly the numbers and types of
    /// ClearNextInitializationTime.Result: bingoPoints=1, message=2, status=3 and tbingo=4. The two
    /// replies are therefore identical on the wire, though they are distinct C# types.
    /// </summary>
    [ProtoContract(Name = @"ChangeBingoBoard")]
    public class ChangeBingoBoard : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// tbingo at field 4 is a nested TBingo message and is written length-prefixed after the
        /// three scalar fields.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"bingoPoints")] public int bingoPoints { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"status")] public int status { get; set; }
            [ProtoMember(4, Name = @"tbingo")] public TBingo tbingo { get; set; }
        }
    }
    /// <summary>
    /// The request is empty, and all of the data comes back in the nested Result.
    /// </summary>
    [ProtoContract(Name = @"ChangeBingoFinalReward")]
    public class ChangeBingoFinalReward : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// The seven fields are numbered alphabetically. finalRewardItemID is the only long, while
        /// the other finalReward values are ints. An item id above 2147483647 fits here, but a
        /// count, day or grade of that size would overflow its int.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"bingoPoints")] public int bingoPoints { get; set; }
            [ProtoMember(2, Name = @"finalRewardItemCount")] public int finalRewardItemCount { get; set; }
            [ProtoMember(3, Name = @"finalRewardItemDay")] public int finalRewardItemDay { get; set; }
            [ProtoMember(4, Name = @"finalRewardItemGrade")] public int finalRewardItemGrade { get; set; }
            [ProtoMember(5, Name = @"finalRewardItemID")] public long finalRewardItemID { get; set; }
            [ProtoMember(6, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(7, Name = @"status")] public int status { get; set; }
        }
    }
    /// <summary>
    /// ChangeClanDesc and ChangeClanNotice have identical bodies, with text at field 1, and their
    /// result classes are identical too, with message=1 and status=2. Only the C# type
    /// distinguishes them.
    /// </summary>
    [ProtoContract(Name = @"ChangeClanDesc")]
    public class ChangeClanDesc : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// The text uses the empty default, so sending "" to clear a description writes nothing for
        /// field 1. The receiver gets the same empty body as a request that set no text.
        /// </summary>
        [ProtoMember(1, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
    }
    [ProtoContract(Name = @"ChangeClanDescResult")]
    public class ChangeClanDescResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(2, Name = @"status")] public int status { get; set; }
    }
    /// <summary>
    /// The request layout is the same as ChangeClanDesc, with a single text string in field 1.
    /// </summary>
    [ProtoContract(Name = @"ChangeClanNotice")]
    public class ChangeClanNotice : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
    }
    /// <summary>
    /// The reply layout matches ChangeClanDescResult, with message first and status second.
    /// </summary>
    [ProtoContract(Name = @"ChangeClanNoticeResult")]
    public class ChangeClanNoticeResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(2, Name = @"status")] public int status { get; set; }
    }
    /// <summary>
    /// The request holds only the new text. The nested Result sends the stored introduction back
    /// alongside status and message.
    /// </summary>
    [ProtoContract(Name = @"ChangeIntroduction")]
    public class ChangeIntroduction : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
        /// <summary>
        /// Unlike the clan replies, this Result also returns the introduction string in field 1 and
        /// places status last, at 3.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"introduction"), DefaultValue("")] public string introduction { get; set; } = "";
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"status")] public int status { get; set; }
        }
    }
    /// <summary>
    /// ChatActive carries a bool flag and a long chat id. With active false and chatID 0 nothing is
    /// written, so that combination cannot be told apart from an empty message.
    /// </summary>
    [ProtoContract(Name = @"ChatActive")]
    public class ChatActive : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"active")] public bool active { get; set; }
        [ProtoMember(2, Name = @"chatID")] public long chatID { get; set; }
    }
    /// <summary>
    /// Both the request and its nested Result are empty, so any payload they carry exists only as
    /// extension data.
    /// </summary>
    [ProtoContract(Name = @"Chats")]
    public class Chats : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// With no fields, ChatSeen encodes to zero bytes, and the chat it refers to is not part of its
    /// own body.
    /// </summary>
    [ProtoContract(Name = @"ChatSeen")]
    public class ChatSeen : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// chatClanID and chatID are both longs, and either may be zero, in which case it is not
    /// written. message is a nested TChatMessage written as a length-prefixed sub-message, and it
    /// stays null when field 3 is absent.
    /// </summary>
    [ProtoContract(Name = @"ChatWrite")]
    public class ChatWrite : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"chatClanID")] public long chatClanID { get; set; }
        [ProtoMember(2, Name = @"chatID")] public long chatID { get; set; }
        /// <summary>
        /// The property is named message but is typed TChatMessage, while the nested Result has a
        /// string named message. Code that handles both must keep ChatWrite.message and
        /// ChatWrite.Result.message apart.
        /// </summary>
        [ProtoMember(3, Name = @"message")] public TChatMessage message { get; set; }
        /// <summary>
        /// The Result returns a whole TChat, including its message and user lists, plus a status
        /// text. chat is null whenever field 1 is absent.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"chat")] public TChat chat { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        }
    }
    /// <summary>
    /// CheckedEdges has no declared fields, so its body is empty unless extension data was kept
    /// while reading.
    /// </summary>
    [ProtoContract(Name = @"CheckedEdges")]
    public class CheckedEdges : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// CheckSendGiftTo and CheckSendGiftToResult are both empty, and each serializes to zero bytes
    /// on its own.
    /// </summary>
    [ProtoContract(Name = @"CheckSendGiftTo")]
    public class CheckSendGiftTo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract(Name = @"CheckSendGiftToResult")]
    public class CheckSendGiftToResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// ClanSay declares no members. Unlike Say, it has no typed text or color fields, so any
    /// content must travel as extension data.
    /// </summary>
    [ProtoContract(Name = @"ClanSay")]
    public class ClanSay : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// ClearCanvas is an empty message, so its presence rather than any content is what a receiver
    /// acts on.
    /// </summary>
    [ProtoContract(Name = @"ClearCanvas")]
    public class ClearCanvas : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract(Name = @"ClearChat")]
    public class ClearChat : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// The request is empty. Its Result shares the exact numbering of ChangeBingoBoard.Result, so
    /// code that parses both can treat the fields the same way.
    /// </summary>
    [ProtoContract(Name = @"ClearNextInitializationTime")]
    public class ClearNextInitializationTime : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"bingoPoints")] public int bingoPoints { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"status")] public int status { get; set; }
            [ProtoMember(4, Name = @"tbingo")] public TBingo tbingo { get; set; }
        }
    }
    /// <summary>
    /// This class is an empty request type whose body encodes to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"CompleteGooglePlayAchievement")]
    public class CompleteGooglePlayAchievement : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// CreateClan sends only a name. CreateClanResult numbers message=1 and status=2, the reverse
    /// of DestroyClan.Result.
    /// </summary>
    [ProtoContract(Name = @"CreateClan")]
    public class CreateClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
    }
    /// <summary>
    /// An empty name with status 0 serializes to nothing, because both values equal their defaults.
    /// </summary>
    [ProtoContract(Name = @"CreateClanResult")]
    public class CreateClanResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(2, Name = @"status")] public int status { get; set; }
    }
    /// <summary>
    /// CreateRoom declares no fields of its own, so room settings are not part of its body.
    /// </summary>
    [ProtoContract(Name = @"CreateRoom")]
    public class CreateRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// The nested Result puts status at 1 and message at 2, the opposite of CreateClanResult next
    /// to it.
    /// </summary>
    [ProtoContract(Name = @"DestroyClan")]
    public class DestroyClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        }
    }
    /// <summary>
    /// The shape matches ApplyEvent: a long id in field 1 and a string argument list in field 2.
    /// The reply travels in a separate DoClanFeatureResult type rather than a nested Result.
    /// </summary>
    [ProtoContract(Name = @"DoClanFeature")]
    public class DoClanFeature : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"args")] public List<string> args { get; } = new List<string>();
    }
    [ProtoContract(Name = @"DoClanFeatureResult")]
    public class DoClanFeatureResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
    }
    /// <summary>
    /// Both fields carry DefaultValue(""). Clearing the secret by sending an empty string therefore
    /// writes nothing for field 2, and a receiver sees the same bytes as a message that did not
    /// mention the secret.
    /// </summary>
    [ProtoContract(Name = @"EditRoom")]
    public class EditRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(2, Name = @"secret"), DefaultValue("")] public string secret { get; set; } = "";
    }
    [ProtoContract(Name = @"EndedMoralEducation")]
    public class EndedMoralEducation : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// skillDataID and ownerID are longs. data is a list of TFieldAttackPosition sub-messages, each
    /// written as its own length-prefixed entry under field 3, so three positions yield three
    /// separate field-3 records.
    /// </summary>
    [ProtoContract(Name = @"FieldAttack")]
    public class FieldAttack : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"skillDataID")] public long skillDataID { get; set; }
        [ProtoMember(2, Name = @"ownerID")] public long ownerID { get; set; }
        [ProtoMember(3, Name = @"data")] public List<TFieldAttackPosition> data { get; } = new List<TFieldAttackPosition>();
    }
    /// <summary>
    /// FieldAttacked carries only the skillDataID. Its field 1 uses the same encoding as
    /// FieldAttack's field 1, so the two agree on that value.
    /// </summary>
    [ProtoContract(Name = @"FieldAttacked")]
    public class FieldAttacked : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"skillDataID")] public long skillDataID { get; set; }
    }
    /// <summary>
    /// The whole TField travels as one length-prefixed sub-message in field 1. It is null when
    /// absent.
    /// </summary>
    [ProtoContract(Name = @"FieldUpdated")]
    public class FieldUpdated : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"field")] public TField field { get; set; }
    }
    /// <summary>
    /// type is an int and args a list of strings. EventType in this namespace defines
    /// COLLECTING_EVENT = 1 for TEvent.type, but nothing in this class links FireRoomEvent.type to
    /// those values.
    /// </summary>
    [ProtoContract(Name = @"FireRoomEvent")]
    public class FireRoomEvent : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"type")] public int type { get; set; }
        [ProtoMember(2, Name = @"args")] public List<string> args { get; } = new List<string>();
    }
    /// <summary>
    /// FollowFriend holds only the target playerID, and its reply comes back as FollowFriendResult
    /// with status at 1 and message at 2.
    /// </summary>
    [ProtoContract(Name = @"FollowFriend")]
    public class FollowFriend : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
    }
    [ProtoContract(Name = @"FollowFriendResult")]
    public class FollowFriendResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
    }
    /// <summary>
    /// FoundHideAndSeek has a single long time field. FoundRankGame starts with the same field 1
    /// and adds rank, tier and the win, lose and escape counts in fields 2 to 6. A FoundHideAndSeek
    /// buffer read as a FoundRankGame therefore yields the time and zeros for everything else.
    /// </summary>
    [ProtoContract(Name = @"FoundHideAndSeek")]
    public class FoundHideAndSeek : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"time")] public long time { get; set; }
    }
    /// <summary>
    /// Fields 2 to 6 are plain ints. In a new account where rank, tier and all counts are 0, only
    /// the time is written.
    /// </summary>
    [ProtoContract(Name = @"FoundRankGame")]
    public class FoundRankGame : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"time")] public long time { get; set; }
        [ProtoMember(2, Name = @"rank")] public int rank { get; set; }
        [ProtoMember(3, Name = @"tier")] public int tier { get; set; }
        [ProtoMember(4, Name = @"wins")] public int wins { get; set; }
        [ProtoMember(5, Name = @"loses")] public int loses { get; set; }
        [ProtoMember(6, Name = @"escapes")] public int escapes { get; set; }
    }
    /// <summary>
    /// The request carries the achievementID, and the reply reports only message and status, in
    /// that order.
    /// </summary>
    [ProtoContract(Name = @"GetAchievementReward")]
    public class GetAchievementReward : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"achievementID")] public long achievementID { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(2, Name = @"status")] public int status { get; set; }
        }
    }
    /// <summary>
    /// The Result holds a repeated TAchievement. After reading, an empty result and an absent field
    /// give the same empty list.
    /// </summary>
    [ProtoContract(Name = @"GetAchievements")]
    public class GetAchievements : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"achievements")] public List<TAchievement> achievements { get; } = new List<TAchievement>();
        }
    }
    /// <summary>
    /// The request is empty. The Result holds the point total in field 1 and the TBingo sub-message
    /// in field 2.
    /// </summary>
    [ProtoContract(Name = @"GetBingo")]
    public class GetBingo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"bingoPoints")] public int bingoPoints { get; set; }
            [ProtoMember(2, Name = @"tbingo")] public TBingo tbingo { get; set; }
        }
    }
    /// <summary>
    /// GetClan is an empty request, and its reply type is the separate GetClanResult.
    /// </summary>
    [ProtoContract(Name = @"GetClan")]
    public class GetClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// clan is a TClan sub-message and may be null. A pushEnabled value of false is not written and
    /// reads back as false.
    /// </summary>
    [ProtoContract(Name = @"GetClanResult")]
    public class GetClanResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"clan")] public TClan clan { get; set; }
        [ProtoMember(2, Name = @"pushEnabled")] public bool pushEnabled { get; set; }
    }
    /// <summary>
    /// The request is empty, and all data comes back in the nested Result.
    /// </summary>
    [ProtoContract(Name = @"GetCollectingEvent")]
    public class GetCollectingEvent : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// The Result holds six ints. prevRewardStep and rewardStep are separate values, and
        /// nothing here orders them or keeps one no larger than the other.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"count")] public int count { get; set; }
            [ProtoMember(4, Name = @"rank")] public int rank { get; set; }
            [ProtoMember(5, Name = @"prevRewardStep")] public int prevRewardStep { get; set; }
            [ProtoMember(6, Name = @"rewardStep")] public int rewardStep { get; set; }
        }
    }
    /// <summary>
    /// The request names an event by its long id in field 1.
    /// </summary>
    [ProtoContract(Name = @"GetEventDetails")]
    public class GetEventDetails : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            /// <summary>
            /// The @ prefix is needed only because event is a C# keyword. On the wire the field is
            /// still number 3, and the Name argument keeps the schema name as event.
            /// </summary>
            [ProtoMember(3, Name = @"event")] public TEvent @event { get; set; }
        }
    }
    /// <summary>
    /// The request is empty. Its Result returns a TRoomStub list, the same element type that
    /// GetRoomsResult uses.
    /// </summary>
    [ProtoContract(Name = @"GetFarmRooms")]
    public class GetFarmRooms : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"rooms")] public List<TRoomStub> rooms { get; } = new List<TRoomStub>();
        }
    }
    /// <summary>
    /// The Result reports a bool and two int counters. With recommended false and both counters at
    /// 0 it encodes to nothing.
    /// </summary>
    [ProtoContract(Name = @"GetFriendRecommendation")]
    public class GetFriendRecommendation : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"recommended")] public bool recommended { get; set; }
            [ProtoMember(2, Name = @"gotCounter")] public int gotCounter { get; set; }
            [ProtoMember(3, Name = @"rewardAvailableCounter")] public int rewardAvailableCounter { get; set; }
        }
    }
    /// <summary>
    /// GetFriends is an empty request. Its reply is GetFriendsResult, which holds two player lists.
    /// </summary>
    [ProtoContract(Name = @"GetFriends")]
    public class GetFriends : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// friends and followers are separate repeated TPlayer fields, at numbers 3 and 4. protobuf-net
    /// does not track references by default, so a player present in both lists is written in full
    /// twice, once per list, and read back as two separate objects.
    /// </summary>
    [ProtoContract(Name = @"GetFriendsResult")]
    public class GetFriendsResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(3, Name = @"friends")] public List<TPlayer> friends { get; } = new List<TPlayer>();
        [ProtoMember(4, Name = @"followers")] public List<TPlayer> followers { get; } = new List<TPlayer>();
        [ProtoMember(5, Name = @"allowFollowing")] public bool allowFollowing { get; set; }
    }
    [ProtoContract(Name = @"GetFurnitureReward")]
    public class GetFurnitureReward : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Both the GetMailbox request and its nested Result are declared empty.
    /// </summary>
    [ProtoContract(Name = @"GetMailbox")]
    public class GetMailbox : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// The request and its Result declare no fields, so any count a peer sends is kept only as
    /// extension data.
    /// </summary>
    [ProtoContract(Name = @"GetMatchedPlayerCount")]
    public class GetMatchedPlayerCount : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// The request names the wanted player by playerID in field 1.
    /// </summary>
    [ProtoContract(Name = @"GetPlayerInfo")]
    public class GetPlayerInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
    }
    /// <summary>
    /// In this reply player comes first and status second, and no message text is carried.
    /// GetStatsResult holds status, message and player, in that order.
    /// </summary>
    [ProtoContract(Name = @"GetPlayerInfoResult")]
    public class GetPlayerInfoResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"player")] public TPlayer player { get; set; }
        [ProtoMember(2, Name = @"status")] public int status { get; set; }
    }
    /// <summary>
    /// Both the request and the nested Result are empty.
    /// </summary>
    [ProtoContract(Name = @"GetRecommendationReward")]
    public class GetRecommendationReward : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// The request and Result are empty here. The separate TReplayMetaInfo type describes a replay
    /// with id, mode and createdAt.
    /// </summary>
    [ProtoContract(Name = @"GetReplayMetaInfo")]
    public class GetReplayMetaInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// GetRooms carries no filter fields in its body.
    /// </summary>
    [ProtoContract(Name = @"GetRooms")]
    public class GetRooms : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Besides the rooms, this reply holds an int playerCount and a list of TEdge entries in field
    /// 5. LoginResult carries its own TEdge list as field 16, so the same element type appears
    /// under different numbers in the two messages.
    /// </summary>
    [ProtoContract(Name = @"GetRoomsResult")]
    public class GetRoomsResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(3, Name = @"rooms")] public List<TRoomStub> rooms { get; } = new List<TRoomStub>();
        [ProtoMember(4, Name = @"playerCount")] public int playerCount { get; set; }
        [ProtoMember(5, Name = @"edges")] public List<TEdge> edges { get; } = new List<TEdge>();
    }
    /// <summary>
    /// GetStats holds the target playerID in field 1 and an int mode in field 2. A mode of 0 is not
    /// written and reads back as 0.
    /// </summary>
    [ProtoContract(Name = @"GetStats")]
    public class GetStats : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
        [ProtoMember(2, Name = @"mode")] public int mode { get; set; }
    }
    /// <summary>
    /// player is at field 3 and is null when absent, while status and message come first.
    /// </summary>
    [ProtoContract(Name = @"GetStatsResult")]
    public class GetStatsResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(3, Name = @"player")] public TPlayer player { get; set; }
    }
    /// <summary>
    /// The request is empty. The nested Result reports status at 1 and message at 2.
    /// </summary>
    [ProtoContract(Name = @"GiveClan")]
    public class GiveClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        }
    }
    /// <summary>
    /// items, itemDays and itemLife are three independent repeated fields, and nothing in this
    /// class keeps them the same length. Pairing items[i] with itemDays[i] or itemLife[i] therefore
    /// relies on the sender filling them in step. The two int lists are written with one varint
    /// entry per element.
    /// </summary>
    [ProtoContract(Name = @"GotGachaItems")]
    public class GotGachaItems : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"items")] public List<TItem> items { get; } = new List<TItem>();
        [ProtoMember(2, Name = @"itemDays")] public List<int> itemDays { get; } = new List<int>();
        /// <summary>
        /// continuousItemID is a single long. It is not written when 0.
        /// </summary>
        [ProtoMember(3, Name = @"continuousItemID")] public long continuousItemID { get; set; }
        [ProtoMember(4, Name = @"itemLife")] public List<int> itemLife { get; } = new List<int>();
    }
    /// <summary>
    /// text is at field 1 and color, a uint, at field 2. BuyMegaphone uses the reverse numbering
    /// for the same two kinds of value.
    /// </summary>
    [ProtoContract(Name = @"GotMegaphone")]
    public class GotMegaphone : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
        [ProtoMember(2, Name = @"color")] public uint color { get; set; }
    }
    /// <summary>
    /// InviteClan names the invited player by a string, while InviteFriend further down uses a long
    /// playerID.
    /// </summary>
    [ProtoContract(Name = @"InviteClan")]
    public class InviteClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
    }
    [ProtoContract(Name = @"InviteClanResult")]
    public class InviteClanResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
    }
    /// <summary>
    /// InviteFriend identifies the target by playerID, unlike InviteClan, which uses a name string.
    /// </summary>
    [ProtoContract(Name = @"InviteFriend")]
    public class InviteFriend : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
    }
    [ProtoContract(Name = @"InviteFriendResult")]
    public class InviteFriendResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
    }
    /// <summary>
    /// The request picks the chat by its long id.
    /// </summary>
    [ProtoContract(Name = @"JoinChat")]
    public class JoinChat : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"chatID")] public long chatID { get; set; }
        /// <summary>
        /// The Result has four fields: status, message, the joined TChat and a liked flag. liked
        /// false and a null chat are both omitted when written.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"chat")] public TChat chat { get; set; }
            [ProtoMember(4, Name = @"liked")] public bool liked { get; set; }
        }
    }
    /// <summary>
    /// JoinClan and its nested Result both declare nothing.
    /// </summary>
    [ProtoContract(Name = @"JoinClan")]
    public class JoinClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// JoinEvent and JoinEventResult are empty message classes.
    /// </summary>
    [ProtoContract(Name = @"JoinEvent")]
    public class JoinEvent : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract(Name = @"JoinEventResult")]
    public class JoinEventResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// JoinRoom selects the room by its long id in field 1.
    /// </summary>
    [ProtoContract(Name = @"JoinRoom")]
    public class JoinRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
    }
    /// <summary>
    /// room is a full TRoom with its player list. It stays null when field 3 is absent, for example
    /// when only status and message are sent.
    /// </summary>
    [ProtoContract(Name = @"JoinRoomResult")]
    public class JoinRoomResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(3, Name = @"room")] public TRoom room { get; set; }
    }
    /// <summary>
    /// The request holds the chatID. Its Result is empty.
    /// </summary>
    [ProtoContract(Name = @"LeaveChat")]
    public class LeaveChat : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"chatID")] public long chatID { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// LeaveClan is an empty request. LeaveClanResult puts message first and status second.
    /// </summary>
    [ProtoContract(Name = @"LeaveClan")]
    public class LeaveClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract(Name = @"LeaveClanResult")]
    public class LeaveClanResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(2, Name = @"status")] public int status { get; set; }
    }
    /// <summary>
    /// LeaveRoom and LeaveRoomResult are both empty, so neither carries a room id in its body.
    /// </summary>
    [ProtoContract(Name = @"LeaveRoom")]
    public class LeaveRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract(Name = @"LeaveRoomResult")]
    public class LeaveRoomResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// The request holds a playerID, and the nested Result is empty.
    /// </summary>
    [ProtoContract(Name = @"LikePlayer")]
    public class LikePlayer : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Login declares no fields, so any credentials a peer sends are not mapped to properties here.
    /// </summary>
    [ProtoContract(Name = @"Login")]
    public class Login : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// LoginEdge carries a playerID, and its nested Result has no declared fields.
    /// </summary>
    [ProtoContract(Name = @"LoginEdge")]
    public class LoginEdge : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// This is the largest reply in the namespace. Numbers 4 and 7 to 9 are unused, and if a peer
    /// sends them they are kept in the extension store. Fields 16 and 17 need two-byte keys because
    /// the key is (number &lt;&lt; 3) | wire type. For edges, field 16 length-delimited gives 130,
    /// written as 0x82 0x01, while field 15 as a varint gives 120 and fits in one byte.
    /// </summary>
    [ProtoContract(Name = @"LoginResult")]
    public class LoginResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(3, Name = @"player")] public TPlayer player { get; set; }
        /// <summary>
        /// A didSignup value of false is not written, so a reply that leaves this field out reads
        /// as false.
        /// </summary>
        [ProtoMember(5, Name = @"didSignup")] public bool didSignup { get; set; }
        [ProtoMember(6, Name = @"snsID"), DefaultValue("")] public string snsID { get; set; } = "";
        /// <summary>
        /// The four notice strings default to empty. An empty one is not sent, so a receiver sees
        /// no difference between no notice and a notice with empty text.
        /// </summary>
        [ProtoMember(10, Name = @"noticeText"), DefaultValue("")] public string noticeText { get; set; } = "";
        [ProtoMember(11, Name = @"noticeButtonURL"), DefaultValue("")] public string noticeButtonURL { get; set; } = "";
        [ProtoMember(12, Name = @"noticeButtonText"), DefaultValue("")] public string noticeButtonText { get; set; } = "";
        /// <summary>
        /// events is a repeated TEvent. Its entries' type values are the ones EventType lists, and
        /// COLLECTING_EVENT is 1.
        /// </summary>
        [ProtoMember(13, Name = @"events")] public List<TEvent> events { get; } = new List<TEvent>();
        [ProtoMember(14, Name = @"noticeImageURL"), DefaultValue("")] public string noticeImageURL { get; set; } = "";
        [ProtoMember(15, Name = @"enableCoupon")] public bool enableCoupon { get; set; }
        /// <summary>
        /// edges holds TEdge entries, each with a name and a long id. mainEdgeID is a separate
        /// long, and nothing here checks that it matches one of the listed ids.
        /// </summary>
        [ProtoMember(16, Name = @"edges")] public List<TEdge> edges { get; } = new List<TEdge>();
        [ProtoMember(17, Name = @"mainEdgeID")] public long mainEdgeID { get; set; }
    }
    /// <summary>
    /// MakePublic has no fields. Its serialized form is empty.
    /// </summary>
    [ProtoContract(Name = @"MakePublic")]
    public class MakePublic : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// MapObjectDetouched carries only a name. MapObjectTouched adds ownerID in field 2, so field 1
    /// has the same encoding in both.
    /// </summary>
    [ProtoContract(Name = @"MapObjectDetouched")]
    public class MapObjectDetouched : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
    }
    /// <summary>
    /// An ownerID of 0 is not written. Such a touch then encodes exactly like a MapObjectDetouched
    /// with the same name.
    /// </summary>
    [ProtoContract(Name = @"MapObjectTouched")]
    public class MapObjectTouched : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(2, Name = @"ownerID")] public long ownerID { get; set; }
    }
    /// <summary>
    /// The request holds the target playerID and the text, numbered 1 and 2.
    /// </summary>
    [ProtoContract(Name = @"MessageFriend")]
    public class MessageFriend : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
        [ProtoMember(2, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
    }
    /// <summary>
    /// The reply is the usual status-then-message pair.
    /// </summary>
    [ProtoContract(Name = @"MessageFriendResult")]
    public class MessageFriendResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
    }
    /// <summary>
    /// The six fields are the layer, the source x and y, the tile, and then the destination x and y
    /// at 5 and 6, so tile sits between the two coordinate pairs in the numbering.
    /// </summary>
    [ProtoContract(Name = @"MoveTile")]
    public class MoveTile : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"layerID")] public int layerID { get; set; }
        [ProtoMember(2, Name = @"srcPosX")] public int srcPosX { get; set; }
        [ProtoMember(3, Name = @"srcPosY")] public int srcPosY { get; set; }
        /// <summary>
        /// tile is a TTile sub-message written length-prefixed. It is null when absent and not
        /// written when null.
        /// </summary>
        [ProtoMember(4, Name = @"tile")] public TTile tile { get; set; }
        [ProtoMember(5, Name = @"destPosX")] public int destPosX { get; set; }
        [ProtoMember(6, Name = @"destPosY")] public int destPosY { get; set; }
        /// <summary>
        /// The Result reports a single position, posX and posY, together with layer and tile.
        /// PutTile.Result uses the same numbers 1 to 6, so the two replies are identical on the
        /// wire.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"layerID")] public int layerID { get; set; }
            [ProtoMember(4, Name = @"posX")] public int posX { get; set; }
            [ProtoMember(5, Name = @"posY")] public int posY { get; set; }
            [ProtoMember(6, Name = @"tile")] public TTile tile { get; set; }
        }
    }
    /// <summary>
    /// timeOld is a float, a fixed32 of four bytes, and time is a double, a fixed64 of eight bytes.
    /// A value of 123456.789 is stored in timeOld as 123456.7890625, while time keeps about fifteen
    /// significant digits.
    /// </summary>
    [ProtoContract(Name = @"Ping")]
    public class Ping : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"timeOld")] public float timeOld { get; set; }
        [ProtoMember(2, Name = @"time")] public double time { get; set; }
    }
    /// <summary>
    /// player and room are independent sub-messages. Either is null when its field is absent.
    /// </summary>
    [ProtoContract(Name = @"PlayerJoined")]
    public class PlayerJoined : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"player")] public TPlayer player { get; set; }
        [ProtoMember(2, Name = @"room")] public TRoom room { get; set; }
    }
    /// <summary>
    /// Only the leaving playerID is sent, not a full TPlayer.
    /// </summary>
    [ProtoContract(Name = @"PlayerLeft")]
    public class PlayerLeft : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
    }
    /// <summary>
    /// PlayerUpdated and RoomPlayerUpdated both hold a TPlayer in field 1, so their bytes are
    /// identical for the same player.
    /// </summary>
    [ProtoContract(Name = @"PlayerUpdated")]
    public class PlayerUpdated : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"player")] public TPlayer player { get; set; }
    }
    /// <summary>
    /// PlayMoralEducation and EndedMoralEducation are both empty.
    /// </summary>
    [ProtoContract(Name = @"PlayMoralEducation")]
    public class PlayMoralEducation : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Here show and speed take fields 1 and 2. RepairStateUpdated puts progress at 2 and speed at
    /// 3, so the same speed value is encoded under different keys in the two types.
    /// </summary>
    [ProtoContract(Name = @"ProgressStateUpdated")]
    public class ProgressStateUpdated : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"show")] public bool show { get; set; }
        [ProtoMember(2, Name = @"speed")] public float speed { get; set; }
    }
    /// <summary>
    /// PutTile adds itemID at field 5 to the request layout it shares with PutWaterTile, which is
    /// layerID, posX, posY and tile.
    /// </summary>
    [ProtoContract(Name = @"PutTile")]
    public class PutTile : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"layerID")] public int layerID { get; set; }
        [ProtoMember(2, Name = @"posX")] public int posX { get; set; }
        [ProtoMember(3, Name = @"posY")] public int posY { get; set; }
        [ProtoMember(4, Name = @"tile")] public TTile tile { get; set; }
        [ProtoMember(5, Name = @"itemID")] public long itemID { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"layerID")] public int layerID { get; set; }
            [ProtoMember(4, Name = @"posX")] public int posX { get; set; }
            [ProtoMember(5, Name = @"posY")] public int posY { get; set; }
            [ProtoMember(6, Name = @"tile")] public TTile tile { get; set; }
        }
    }
    /// <summary>
    /// The request layout is the first four fields of PutTile, and it carries no itemID.
    /// </summary>
    [ProtoContract(Name = @"PutWaterTile")]
    public class PutWaterTile : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"layerID")] public int layerID { get; set; }
        [ProtoMember(2, Name = @"posX")] public int posX { get; set; }
        [ProtoMember(3, Name = @"posY")] public int posY { get; set; }
        [ProtoMember(4, Name = @"tile")] public TTile tile { get; set; }
        /// <summary>
        /// This Result keeps only status, message and tile, with tile at field 3, while
        /// PutTile.Result places tile at 6.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"tile")] public TTile tile { get; set; }
        }
    }
    /// <summary>
    /// The request holds a long mailID and a list of string args.
    /// </summary>
    [ProtoContract(Name = @"ReadMail")]
    public class ReadMail : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"mailID")] public long mailID { get; set; }
        [ProtoMember(2, Name = @"args")] public List<string> args { get; } = new List<string>();
        /// <summary>
        /// The Result returns status, message and an updated TPlayer at field 3, which is null when
        /// absent.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"player")] public TPlayer player { get; set; }
        }
    }
    /// <summary>
    /// The request names the recommended player by a string. The nested Result holds status and
    /// message.
    /// </summary>
    [ProtoContract(Name = @"RecommendFriend")]
    public class RecommendFriend : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        }
    }
    /// <summary>
    /// RefreshBottomBar carries two bools, a tip string and an int tab index. A focusTab of 0 is
    /// not sent and reads back as 0, so index 0 and not set look the same to the receiver.
    /// </summary>
    [ProtoContract(Name = @"RefreshBottomBar")]
    public class RefreshBottomBar : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"showController")] public bool showController { get; set; }
        [ProtoMember(2, Name = @"showSelectPlayer")] public bool showSelectPlayer { get; set; }
        [ProtoMember(3, Name = @"selectPlayerTip"), DefaultValue("")] public string selectPlayerTip { get; set; } = "";
        [ProtoMember(4, Name = @"focusTab")] public int focusTab { get; set; }
    }
    /// <summary>
    /// RemoveFriend holds a playerID. The matching RemoveFriendResult has status at 1 and message
    /// at 2.
    /// </summary>
    [ProtoContract(Name = @"RemoveFriend")]
    public class RemoveFriend : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
    }
    [ProtoContract(Name = @"RemoveFriendResult")]
    public class RemoveFriendResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
    }
    /// <summary>
    /// unitID at field 4 is a long. A progress of 0.0 and a speed of 0.0 are not written.
    /// </summary>
    [ProtoContract(Name = @"RepairStateUpdated")]
    public class RepairStateUpdated : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"show")] public bool show { get; set; }
        [ProtoMember(2, Name = @"progress")] public float progress { get; set; }
        [ProtoMember(3, Name = @"speed")] public float speed { get; set; }
        [ProtoMember(4, Name = @"unitID")] public long unitID { get; set; }
    }
    /// <summary>
    /// The layout is identical to PlayerUpdated.
    /// </summary>
    [ProtoContract(Name = @"RoomPlayerUpdated")]
    public class RoomPlayerUpdated : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"player")] public TPlayer player { get; set; }
    }
    /// <summary>
    /// RoomStateChanged and RoomUpdated both hold a TRoom at field 1, so their encodings match.
    /// </summary>
    [ProtoContract(Name = @"RoomStateChanged")]
    public class RoomStateChanged : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"room")] public TRoom room { get; set; }
    }
    [ProtoContract(Name = @"RoomUpdated")]
    public class RoomUpdated : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"room")] public TRoom room { get; set; }
    }
    /// <summary>
    /// Say has ten fields numbered 1 to 10, so every key fits in one byte. color and bubbleColor
    /// are signed ints, unlike the uint colors elsewhere. With every value at its default the
    /// message is empty. A Say with only the text "hi" encodes as 0x22 0x02 followed by the two
    /// characters, four bytes in total, since (4 &lt;&lt; 3) | 2 = 34.
    /// </summary>
    [ProtoContract(Name = @"Say")]
    public class Say : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"type")] public int type { get; set; }
        [ProtoMember(2, Name = @"playerID")] public long playerID { get; set; }
        [ProtoMember(3, Name = @"playerName"), DefaultValue("")] public string playerName { get; set; } = "";
        [ProtoMember(4, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
        [ProtoMember(5, Name = @"color")] public int color { get; set; }
        [ProtoMember(6, Name = @"bubbleColor")] public int bubbleColor { get; set; }
        [ProtoMember(7, Name = @"unitID")] public long unitID { get; set; }
        /// <summary>
        /// emoticonLoops is an int. A value of 0 is not sent.
        /// </summary>
        [ProtoMember(8, Name = @"emoticonLoops")] public int emoticonLoops { get; set; }
        [ProtoMember(9, Name = @"enableLongText")] public bool enableLongText { get; set; }
        [ProtoMember(10, Name = @"hideChatbox")] public bool hideChatbox { get; set; }
    }
    /// <summary>
    /// The search keyword is the only field, and an empty keyword writes nothing.
    /// </summary>
    [ProtoContract(Name = @"SearchPlayer")]
    public class SearchPlayer : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"keyword"), DefaultValue("")] public string keyword { get; set; } = "";
    }
    /// <summary>
    /// SearchPlayerResult declares no members, so any results a peer sends are held only as
    /// extension data.
    /// </summary>
    [ProtoContract(Name = @"SearchPlayerResult")]
    public class SearchPlayerResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// SellItem and its nested Result are both empty.
    /// </summary>
    [ProtoContract(Name = @"SellItem")]
    public class SellItem : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// SendCenterLabel carries a single text field.
    /// </summary>
    [ProtoContract(Name = @"SendCenterLabel")]
    public class SendCenterLabel : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
    }
    /// <summary>
    /// SetClanRole and SetClanRoleResult declare no fields.
    /// </summary>
    [ProtoContract(Name = @"SetClanRole")]
    public class SetClanRole : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract(Name = @"SetClanRoleResult")]
    public class SetClanRoleResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// SetMainEdge is empty, so the edge it would select is not part of its body. LoginResult
    /// reports the current choice as mainEdgeID.
    /// </summary>
    [ProtoContract(Name = @"SetMainEdge")]
    public class SetMainEdge : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Both the request and its Result are empty. The stored text appears as willText in
    /// TPlayerPrivate.
    /// </summary>
    [ProtoContract(Name = @"SetWillText")]
    public class SetWillText : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// ShowEventPopup and its Result have no declared fields.
    /// </summary>
    [ProtoContract(Name = @"ShowEventPopup")]
    public class ShowEventPopup : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// value is a float written as four bytes. Its default of 0 is not written.
    /// </summary>
    [ProtoContract(Name = @"ShowProgress")]
    public class ShowProgress : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"value")] public float value { get; set; }
    }
    /// <summary>
    /// Signaling declares no fields.
    /// </summary>
    [ProtoContract(Name = @"Signaling")]
    public class Signaling : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Signup and SignupResult are empty. LoginResult reports a sign-up through didSignup.
    /// </summary>
    [ProtoContract(Name = @"Signup")]
    public class Signup : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract(Name = @"SignupResult")]
    public class SignupResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// The body is a single TUnit, the same layout as UnitJoined.
    /// </summary>
    [ProtoContract(Name = @"SpawnCollectingObject")]
    public class SpawnCollectingObject : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"unit")] public TUnit unit { get; set; }
    }
    /// <summary>
    /// StartChat and its Result are empty.
    /// </summary>
    [ProtoContract(Name = @"StartChat")]
    public class StartChat : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// StartGame is an empty message class.
    /// </summary>
    [ProtoContract(Name = @"StartGame")]
    public class StartGame : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// type is a string here, unlike the int type fields of TChat, TUnit and other classes. It is
    /// written length-prefixed, and its empty default is omitted. state is an int.
    /// </summary>
    [ProtoContract(Name = @"TAchievement")]
    public class TAchievement : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"param1")] public long param1 { get; set; }
        [ProtoMember(3, Name = @"state")] public int state { get; set; }
        [ProtoMember(4, Name = @"type"), DefaultValue("")] public string type { get; set; } = "";
    }
    /// <summary>
    /// TakeRewardTile and its nested Result declare nothing.
    /// </summary>
    [ProtoContract(Name = @"TakeRewardTile")]
    public class TakeRewardTile : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// The empty Result serializes to zero bytes.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// TBuff has no fields of its own. TUnit.buffs still writes one entry for every element.
    /// </summary>
    [ProtoContract(Name = @"TBuff")]
    public class TBuff : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// TChat holds the chat's messages and users as repeated sub-messages, plus lastMessage and
    /// lastMessageID as separate fields. Nothing here keeps lastMessageID equal to the id of the
    /// final entry in messages.
    /// </summary>
    [ProtoContract(Name = @"TChat")]
    public class TChat : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"lastMessage"), DefaultValue("")] public string lastMessage { get; set; } = "";
        [ProtoMember(3, Name = @"lastMessageID")] public long lastMessageID { get; set; }
        [ProtoMember(4, Name = @"messages")] public List<TChatMessage> messages { get; } = new List<TChatMessage>();
        [ProtoMember(5, Name = @"state")] public int state { get; set; }
        [ProtoMember(6, Name = @"type")] public int type { get; set; }
        /// <summary>
        /// updatedAt is a long, and its units are not set by this class.
        /// </summary>
        [ProtoMember(7, Name = @"updatedAt")] public long updatedAt { get; set; }
        [ProtoMember(8, Name = @"users")] public List<TChatUser> users { get; } = new List<TChatUser>();
    }
    /// <summary>
    /// The fields are numbered alphabetically. color is a uint, while createdAt, id and senderID
    /// are longs. imageURL and text both default to empty, so a message with only an image sends no
    /// text field.
    /// </summary>
    [ProtoContract(Name = @"TChatMessage")]
    public class TChatMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"color")] public uint color { get; set; }
        [ProtoMember(2, Name = @"createdAt")] public long createdAt { get; set; }
        [ProtoMember(3, Name = @"id")] public long id { get; set; }
        [ProtoMember(4, Name = @"imageURL"), DefaultValue("")] public string imageURL { get; set; } = "";
        [ProtoMember(5, Name = @"senderID")] public long senderID { get; set; }
        [ProtoMember(6, Name = @"senderName"), DefaultValue("")] public string senderName { get; set; } = "";
        [ProtoMember(7, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
        [ProtoMember(8, Name = @"type")] public int type { get; set; }
    }
    /// <summary>
    /// readID is a long stored per user. An id or readID of 0 is omitted.
    /// </summary>
    [ProtoContract(Name = @"TChatUser")]
    public class TChatUser : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"deleted")] public bool deleted { get; set; }
        [ProtoMember(2, Name = @"id")] public long id { get; set; }
        [ProtoMember(3, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(4, Name = @"readID")] public long readID { get; set; }
    }
    /// <summary>
    /// TClan has sixteen fields, with masterID and subMasterID at 15 and 16. Field 16 as a varint
    /// has key 128, which is written as the two bytes 0x80 0x01. players is a full TPlayer list and
    /// features a TClanFeature list.
    /// </summary>
    [ProtoContract(Name = @"TClan")]
    public class TClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"chatID")] public long chatID { get; set; }
        [ProtoMember(2, Name = @"createdAt")] public long createdAt { get; set; }
        [ProtoMember(3, Name = @"desc"), DefaultValue("")] public string desc { get; set; } = "";
        [ProtoMember(4, Name = @"exp")] public int exp { get; set; }
        [ProtoMember(5, Name = @"features")] public List<TClanFeature> features { get; } = new List<TClanFeature>();
        [ProtoMember(6, Name = @"gameMoney")] public int gameMoney { get; set; }
        [ProtoMember(7, Name = @"id")] public long id { get; set; }
        [ProtoMember(8, Name = @"level")] public int level { get; set; }
        [ProtoMember(9, Name = @"maxEXP")] public int maxEXP { get; set; }
        [ProtoMember(10, Name = @"maxPlayers")] public int maxPlayers { get; set; }
        [ProtoMember(11, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        /// <summary>
        /// nameColor is a uint, the same type that BuyChangeClanNameColor sends.
        /// </summary>
        [ProtoMember(12, Name = @"nameColor")] public uint nameColor { get; set; }
        [ProtoMember(13, Name = @"notice"), DefaultValue("")] public string notice { get; set; } = "";
        [ProtoMember(14, Name = @"players")] public List<TPlayer> players { get; } = new List<TPlayer>();
        [ProtoMember(15, Name = @"masterID")] public long masterID { get; set; }
        [ProtoMember(16, Name = @"subMasterID")] public long subMasterID { get; set; }
    }
    /// <summary>
    /// nextAvailableAt is a long, and enabled false is not written.
    /// </summary>
    [ProtoContract(Name = @"TClanFeature")]
    public class TClanFeature : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"category")] public int category { get; set; }
        [ProtoMember(2, Name = @"enabled")] public bool enabled { get; set; }
        [ProtoMember(3, Name = @"id")] public long id { get; set; }
        [ProtoMember(4, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(5, Name = @"nextAvailableAt")] public long nextAvailableAt { get; set; }
    }
    /// <summary>
    /// name is at field 1 and the long id at field 2.
    /// </summary>
    [ProtoContract(Name = @"TEdge")]
    public class TEdge : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(2, Name = @"id")] public long id { get; set; }
    }
    /// <summary>
    /// Test declares no fields.
    /// </summary>
    [ProtoContract(Name = @"Test")]
    public class Test : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// The values for type are listed in EventType, where COLLECTING_EVENT is 1. Because 0 is not
    /// written, a TEvent whose type is 0 carries no type field at all.
    /// </summary>
    [ProtoContract(Name = @"TEvent")]
    public class TEvent : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(2, Name = @"showBadge")] public bool showBadge { get; set; }
        [ProtoMember(3, Name = @"showInLobbyLeft")] public bool showInLobbyLeft { get; set; }
        [ProtoMember(4, Name = @"type")] public int type { get; set; }
    }
    /// <summary>
    /// data is a byte[] with no initializer, so it stays null when field 6 is absent and must be
    /// checked before use. objects is a repeated TMapObject. id is an int here, while resID and
    /// ownerPlayerID are longs.
    /// </summary>
    [ProtoContract(Name = @"TField")]
    public class TField : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public int id { get; set; }
        [ProtoMember(2, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(3, Name = @"resID")] public long resID { get; set; }
        [ProtoMember(4, Name = @"fileName"), DefaultValue("")] public string fileName { get; set; } = "";
        [ProtoMember(5, Name = @"flags")] public int flags { get; set; }
        [ProtoMember(6, Name = @"data")] public byte[] data { get; set; }
        [ProtoMember(7, Name = @"objects")] public List<TMapObject> objects { get; } = new List<TMapObject>();
        [ProtoMember(8, Name = @"ownerPlayerID")] public long ownerPlayerID { get; set; }
        [ProtoMember(9, Name = @"introduction"), DefaultValue("")] public string introduction { get; set; } = "";
    }
    /// <summary>
    /// An entry with both coordinates nonzero is 10 bytes: a one-byte key plus four bytes for each
    /// float. Inside FieldAttack it also needs its own key, (3 &lt;&lt; 3) | 2 = 26, and a length
    /// byte, so each position costs 12 bytes there.
    /// </summary>
    [ProtoContract(Name = @"TFieldAttackPosition")]
    public class TFieldAttackPosition : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"posX")] public float posX { get; set; }
        [ProtoMember(2, Name = @"posY")] public float posY { get; set; }
    }
    /// <summary>
    /// width and height sit beside max and min bounds in fields 4 to 7. Nothing in this class
    /// checks that minWidth &lt;= width &lt;= maxWidth, or the same for height.
    /// </summary>
    [ProtoContract(Name = @"TFieldData")]
    public class TFieldData : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"width")] public int width { get; set; }
        [ProtoMember(2, Name = @"height")] public int height { get; set; }
        [ProtoMember(3, Name = @"layers")] public List<TFieldLayer> layers { get; } = new List<TFieldLayer>();
        [ProtoMember(4, Name = @"maxWidth")] public int maxWidth { get; set; }
        [ProtoMember(5, Name = @"maxHeight")] public int maxHeight { get; set; }
        [ProtoMember(6, Name = @"minWidth")] public int minWidth { get; set; }
        [ProtoMember(7, Name = @"minHeight")] public int minHeight { get; set; }
    }
    /// <summary>
    /// tiles is an array with a setter and no initializer, so it is null when field 2 is absent.
    /// When entries arrive, protobuf-net builds the array from the repeated records.
    /// </summary>
    [ProtoContract(Name = @"TFieldLayer")]
    public class TFieldLayer : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public int id { get; set; }
        [ProtoMember(2, Name = @"tiles")] public TTile[] tiles { get; set; }
    }
    /// <summary>
    /// player is a nested TPlayer and createdAt a long.
    /// </summary>
    [ProtoContract(Name = @"TGuestbook")]
    public class TGuestbook : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"player")] public TPlayer player { get; set; }
        [ProtoMember(3, Name = @"text"), DefaultValue("")] public string text { get; set; } = "";
        [ProtoMember(4, Name = @"createdAt")] public long createdAt { get; set; }
    }
    /// <summary>
    /// TMail has no declared fields.
    /// </summary>
    [ProtoContract(Name = @"TMail")]
    public class TMail : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// TMapObject holds an int rectangle, x, y, width and height, with a name and a trigger flag. A
    /// zero for any of them is not written.
    /// </summary>
    [ProtoContract(Name = @"TMapObject")]
    public class TMapObject : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"height")] public int height { get; set; }
        [ProtoMember(2, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(3, Name = @"trigger")] public bool trigger { get; set; }
        [ProtoMember(4, Name = @"width")] public int width { get; set; }
        [ProtoMember(5, Name = @"x")] public int x { get; set; }
        [ProtoMember(6, Name = @"y")] public int y { get; set; }
    }
    /// <summary>
    /// Toast declares no fields.
    /// </summary>
    [ProtoContract(Name = @"Toast")]
    public class Toast : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// The request sends pushEnabled. False is not written, so turning push off sends an empty
    /// body.
    /// </summary>
    [ProtoContract(Name = @"ToggleClanPush")]
    public class ToggleClanPush : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"pushEnabled")] public bool pushEnabled { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// ToggleClanSubMaster and its Result are empty.
    /// </summary>
    [ProtoContract(Name = @"ToggleClanSubMaster")]
    public class ToggleClanSubMaster : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// ToggleFarmSecret declares nothing in either the request or the Result.
    /// </summary>
    [ProtoContract(Name = @"ToggleFarmSecret")]
    public class ToggleFarmSecret : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// ToggleFollowing and its Result are empty. GetFriendsResult reports the current setting as
    /// allowFollowing.
    /// </summary>
    [ProtoContract(Name = @"ToggleFollowing")]
    public class ToggleFollowing : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// TogglePush and its Result have no declared fields.
    /// </summary>
    [ProtoContract(Name = @"TogglePush")]
    public class TogglePush : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// The request and Result declare no fields.
    /// </summary>
    [ProtoContract(Name = @"TouchCollectingObject")]
    public class TouchCollectingObject : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// TPlayer is made of five optional sub-messages plus the id, and each sub-object is null when
    /// its field is absent. A TPlayer with only an id encodes as 0x20 followed by the id varint,
    /// since (4 &lt;&lt; 3) | 0 = 32.
    /// </summary>
    [ProtoContract(Name = @"TPlayer")]
    public class TPlayer : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"details")] public TPlayerDetails details { get; set; }
        [ProtoMember(2, Name = @"friend")] public TPlayerFriend friend { get; set; }
        [ProtoMember(3, Name = @"game")] public TPlayerGame game { get; set; }
        [ProtoMember(4, Name = @"id")] public long id { get; set; }
        /// <summary>
        /// private and public are C# keywords, which is why these two properties carry the @
        /// prefix. The Name arguments keep the schema names unprefixed.
        /// </summary>
        [ProtoMember(5, Name = @"private")] public TPlayerPrivate @private { get; set; }
        [ProtoMember(6, Name = @"public")] public TPlayerPublic @public { get; set; }
    }
    /// <summary>
    /// TPlayerClan declares no fields.
    /// </summary>
    [ProtoContract(Name = @"TPlayerClan")]
    public class TPlayerClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// TPlayerDetails holds five int ranks and counters, and each one is omitted when 0.
    /// </summary>
    [ProtoContract(Name = @"TPlayerDetails")]
    public class TPlayerDetails : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"clanMonthlyRank")] public int clanMonthlyRank { get; set; }
        [ProtoMember(2, Name = @"clanWeeklyRank")] public int clanWeeklyRank { get; set; }
        [ProtoMember(3, Name = @"monthlyRank")] public int monthlyRank { get; set; }
        [ProtoMember(4, Name = @"weekFame")] public int weekFame { get; set; }
        [ProtoMember(5, Name = @"weeklyRank")] public int weeklyRank { get; set; }
    }
    [ProtoContract(Name = @"TPlayerFriend")]
    public class TPlayerFriend : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"bothFriend")] public bool bothFriend { get; set; }
        [ProtoMember(2, Name = @"statusText"), DefaultValue("")] public string statusText { get; set; } = "";
    }
    /// <summary>
    /// slot is an int. Slot 0 is not written and reads back as 0.
    /// </summary>
    [ProtoContract(Name = @"TPlayerGame")]
    public class TPlayerGame : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"dead")] public bool dead { get; set; }
        [ProtoMember(2, Name = @"extPoints")] public int extPoints { get; set; }
        [ProtoMember(3, Name = @"kills")] public int kills { get; set; }
        [ProtoMember(4, Name = @"slot")] public int slot { get; set; }
    }
    /// <summary>
    /// TPlayerPrivate has twenty-nine fields, and numbers 16 to 29 need two-byte keys. willMoney is
    /// a long while gameMoney and cashMoney are ints, so those two stop at 2147483647.
    /// </summary>
    [ProtoContract(Name = @"TPlayerPrivate")]
    public class TPlayerPrivate : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"gameMoney")] public int gameMoney { get; set; }
        [ProtoMember(2, Name = @"cashMoney")] public int cashMoney { get; set; }
        [ProtoMember(3, Name = @"exp")] public int exp { get; set; }
        [ProtoMember(4, Name = @"maxEXP")] public int maxEXP { get; set; }
        [ProtoMember(5, Name = @"items")] public List<TItem> items { get; } = new List<TItem>();
        [ProtoMember(6, Name = @"unitDataID")] public long unitDataID { get; set; }
        [ProtoMember(7, Name = @"petDataID")] public long petDataID { get; set; }
        [ProtoMember(8, Name = @"petName"), DefaultValue("")] public string petName { get; set; } = "";
        [ProtoMember(9, Name = @"willText"), DefaultValue("")] public string willText { get; set; } = "";
        [ProtoMember(10, Name = @"willEnabled")] public bool willEnabled { get; set; }
        [ProtoMember(11, Name = @"willMoney")] public long willMoney { get; set; }
        /// <summary>
        /// The three promotion flags are independent bools, and each one costs nothing when false.
        /// </summary>
        [ProtoMember(12, Name = @"promotion1")] public bool promotion1 { get; set; }
        [ProtoMember(13, Name = @"promotion2")] public bool promotion2 { get; set; }
        [ProtoMember(14, Name = @"promotion3")] public bool promotion3 { get; set; }
        [ProtoMember(15, Name = @"escapeCounter")] public int escapeCounter { get; set; }
        [ProtoMember(16, Name = @"escapedAt")] public long escapedAt { get; set; }
        [ProtoMember(17, Name = @"badgeEvent")] public bool badgeEvent { get; set; }
        [ProtoMember(18, Name = @"firstCachePurchase")] public bool firstCachePurchase { get; set; }
        [ProtoMember(19, Name = @"isWaitLadder")] public bool isWaitLadder { get; set; }
        /// <summary>
        /// nextRandomboxAvailableAt, bannedUntilAt and nextMoralEducationAvailableAt are longs.
        /// This class does not fix their units.
        /// </summary>
        [ProtoMember(20, Name = @"nextRandomboxAvailableAt")] public long nextRandomboxAvailableAt { get; set; }
        [ProtoMember(21, Name = @"bannedUntilAt")] public long bannedUntilAt { get; set; }
        [ProtoMember(22, Name = @"nextMoralEducationAvailableAt")] public long nextMoralEducationAvailableAt { get; set; }
        [ProtoMember(23, Name = @"coinSupplyGiftLevel")] public long coinSupplyGiftLevel { get; set; }
        [ProtoMember(24, Name = @"coinSupplyCoinFull")] public bool coinSupplyCoinFull { get; set; }
        [ProtoMember(25, Name = @"bingoPoints")] public int bingoPoints { get; set; }
        /// <summary>
        /// Each rubyShopEvent flag costs nothing when false. When true, each costs three bytes, a
        /// two-byte key such as 0xD0 0x01 for field 26 plus the value 0x01, so all four true add 12
        /// bytes.
        /// </summary>
        [ProtoMember(26, Name = @"rubyShopEvent1")] public bool rubyShopEvent1 { get; set; }
        [ProtoMember(27, Name = @"rubyShopEvent2")] public bool rubyShopEvent2 { get; set; }
        [ProtoMember(28, Name = @"rubyShopEvent3")] public bool rubyShopEvent3 { get; set; }
        [ProtoMember(29, Name = @"rubyShopEvent4")] public bool rubyShopEvent4 { get; set; }
    }
    /// <summary>
    /// stats is a repeated TStat.
    /// </summary>
    [ProtoContract(Name = @"TPlayerStats")]
    public class TPlayerStats : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"stats")] public List<TStat> stats { get; } = new List<TStat>();
    }
    /// <summary>
    /// TrackScene carries a single scene name string.
    /// </summary>
    [ProtoContract(Name = @"TrackScene")]
    public class TrackScene : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
    }
    /// <summary>
    /// mode is an int and createdAt a long.
    /// </summary>
    [ProtoContract(Name = @"TReplayMetaInfo")]
    public class TReplayMetaInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"mode")] public int mode { get; set; }
        [ProtoMember(3, Name = @"createdAt")] public long createdAt { get; set; }
    }
    /// <summary>
    /// Field number 17 is unused, and fields 16, 18, 19 and 20 need two-byte keys. players holds
    /// full TPlayer entries. jobs and hideObjectByTypes are int lists, and outsideTone is a float
    /// list.
    /// </summary>
    [ProtoContract(Name = @"TRoom")]
    public class TRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"secret"), DefaultValue("")] public string secret { get; set; } = "";
        [ProtoMember(3, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(4, Name = @"state")] public int state { get; set; }
        /// <summary>
        /// stateTimer is a float, so it is written as four bytes whenever it is nonzero.
        /// </summary>
        [ProtoMember(5, Name = @"stateTimer")] public float stateTimer { get; set; }
        [ProtoMember(6, Name = @"maxPlayers")] public int maxPlayers { get; set; }
        [ProtoMember(7, Name = @"mode")] public int mode { get; set; }
        [ProtoMember(8, Name = @"players")] public List<TPlayer> players { get; } = new List<TPlayer>();
        [ProtoMember(9, Name = @"masterPlayerID")] public long masterPlayerID { get; set; }
        [ProtoMember(10, Name = @"round")] public int round { get; set; }
        /// <summary>
        /// outsideTone is not packed, so each element costs five bytes, a one-byte key plus a
        /// four-byte float.
        /// </summary>
        [ProtoMember(11, Name = @"outsideTone")] public List<float> outsideTone { get; } = new List<float>();
        [ProtoMember(12, Name = @"chatEnabled")] public bool chatEnabled { get; set; }
        [ProtoMember(13, Name = @"winTeam")] public int winTeam { get; set; }
        [ProtoMember(14, Name = @"jobs")] public List<int> jobs { get; } = new List<int>();
        [ProtoMember(15, Name = @"showOtherJobs")] public bool showOtherJobs { get; set; }
        [ProtoMember(16, Name = @"scoreText"), DefaultValue("")] public string scoreText { get; set; } = "";
        [ProtoMember(18, Name = @"win")] public bool win { get; set; }
        [ProtoMember(19, Name = @"winText"), DefaultValue("")] public string winText { get; set; } = "";
        [ProtoMember(20, Name = @"hideObjectByTypes")] public List<int> hideObjectByTypes { get; } = new List<int>();
    }
    /// <summary>
    /// TRoomStub is a room summary in which players is an int count, not the TPlayer list that
    /// TRoom has. Numbers 9 to 12 are unused, and edgeServerID at 13 still fits a one-byte key.
    /// </summary>
    [ProtoContract(Name = @"TRoomStub")]
    public class TRoomStub : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(3, Name = @"hasSecret")] public bool hasSecret { get; set; }
        [ProtoMember(4, Name = @"players")] public int players { get; set; }
        [ProtoMember(5, Name = @"maxPlayers")] public int maxPlayers { get; set; }
        [ProtoMember(6, Name = @"mode")] public int mode { get; set; }
        [ProtoMember(7, Name = @"type")] public int type { get; set; }
        [ProtoMember(8, Name = @"details"), DefaultValue("")] public string details { get; set; } = "";
        [ProtoMember(13, Name = @"edgeServerID")] public long edgeServerID { get; set; }
    }
    /// <summary>
    /// host, name and country are strings with empty defaults. visible false is not written.
    /// </summary>
    [ProtoContract(Name = @"TServer")]
    public class TServer : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"country"), DefaultValue("")] public string country { get; set; } = "";
        [ProtoMember(3, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(4, Name = @"host"), DefaultValue("")] public string host { get; set; } = "";
        [ProtoMember(5, Name = @"visible")] public bool visible { get; set; }
    }
    /// <summary>
    /// dataID and cooltimeAt are longs, and count is an int.
    /// </summary>
    [ProtoContract(Name = @"TSkill")]
    public class TSkill : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"dataID")] public long dataID { get; set; }
        [ProtoMember(2, Name = @"count")] public int count { get; set; }
        [ProtoMember(3, Name = @"cooltimeAt")] public long cooltimeAt { get; set; }
    }
    /// <summary>
    /// job, wins and loses are ints, and each is omitted when 0.
    /// </summary>
    [ProtoContract(Name = @"TStat")]
    public class TStat : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"job")] public int job { get; set; }
        [ProtoMember(2, Name = @"wins")] public int wins { get; set; }
        [ProtoMember(3, Name = @"loses")] public int loses { get; set; }
    }
    /// <summary>
    /// id is a string key with an empty default, and dataID is an int. startAt and completeAt are
    /// uint, with a range of 0 to 4294967295, whereas TUnit.completeAt is a long.
    /// </summary>
    [ProtoContract(Name = @"TTile")]
    public class TTile : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id"), DefaultValue("")] public string id { get; set; } = "";
        [ProtoMember(2, Name = @"dataID")] public int dataID { get; set; }
        [ProtoMember(3, Name = @"state")] public int state { get; set; }
        [ProtoMember(4, Name = @"startAt")] public uint startAt { get; set; }
        [ProtoMember(5, Name = @"completeAt")] public uint completeAt { get; set; }
        [ProtoMember(6, Name = @"count")] public int count { get; set; }
    }
    /// <summary>
    /// The field numbers jump from 6 to 10 and from 13 to 20, so 7 to 9 and 14 to 19 are unused and
    /// end up in the extension store if a peer sends them. Every field from 20 upward takes a
    /// two-byte key.
    /// </summary>
    [ProtoContract(Name = @"TUnit")]
    public class TUnit : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"id")] public long id { get; set; }
        [ProtoMember(2, Name = @"type")] public int type { get; set; }
        [ProtoMember(3, Name = @"state")] public int state { get; set; }
        [ProtoMember(4, Name = @"name"), DefaultValue("")] public string name { get; set; } = "";
        [ProtoMember(5, Name = @"nameColor")] public uint nameColor { get; set; }
        [ProtoMember(6, Name = @"nameItalic")] public bool nameItalic { get; set; }
        /// <summary>
        /// The position and direction are four floats at 10 to 13, so each nonzero value costs five
        /// bytes.
        /// </summary>
        [ProtoMember(10, Name = @"posX")] public float posX { get; set; }
        [ProtoMember(11, Name = @"posY")] public float posY { get; set; }
        [ProtoMember(12, Name = @"dirX")] public float dirX { get; set; }
        [ProtoMember(13, Name = @"dirY")] public float dirY { get; set; }
        [ProtoMember(20, Name = @"hp")] public int hp { get; set; }
        [ProtoMember(21, Name = @"maxHP")] public int maxHP { get; set; }
        [ProtoMember(22, Name = @"level")] public int level { get; set; }
        [ProtoMember(23, Name = @"teamTag")] public int teamTag { get; set; }
        [ProtoMember(24, Name = @"moveSpeed")] public int moveSpeed { get; set; }
        [ProtoMember(25, Name = @"playerID")] public long playerID { get; set; }
        [ProtoMember(26, Name = @"tag")] public int tag { get; set; }
        [ProtoMember(27, Name = @"visibleTag")] public int visibleTag { get; set; }
        [ProtoMember(28, Name = @"dataID")] public long dataID { get; set; }
        /// <summary>
        /// onlyVisibleTo is a long and is not written when 0.
        /// </summary>
        [ProtoMember(29, Name = @"onlyVisibleTo")] public long onlyVisibleTo { get; set; }
        [ProtoMember(30, Name = @"dead")] public bool dead { get; set; }
        [ProtoMember(31, Name = @"moveEnabled")] public bool moveEnabled { get; set; }
        [ProtoMember(32, Name = @"touchable")] public bool touchable { get; set; }
        [ProtoMember(33, Name = @"clanName"), DefaultValue("")] public string clanName { get; set; } = "";
        [ProtoMember(34, Name = @"clanNameColor")] public uint clanNameColor { get; set; }
        [ProtoMember(35, Name = @"nameTagID")] public long nameTagID { get; set; }
        [ProtoMember(36, Name = @"unitTrailID")] public long unitTrailID { get; set; }
        [ProtoMember(37, Name = @"unitEffectID")] public long unitEffectID { get; set; }
        [ProtoMember(38, Name = @"emblemID")] public long emblemID { get; set; }
        [ProtoMember(39, Name = @"unitChatBalloonID")] public long unitChatBalloonID { get; set; }
        [ProtoMember(40, Name = @"completeAt")] public long completeAt { get; set; }
        [ProtoMember(41, Name = @"ownerPlayerID")] public long ownerPlayerID { get; set; }
        /// <summary>
        /// Each TBuff element becomes a key and a length even when the buff is empty. Field 42
        /// length-delimited has key 338, written as 0xD2 0x02, followed by 0x00, so every empty
        /// buff costs three bytes.
        /// </summary>
        [ProtoMember(42, Name = @"buffs")] public List<TBuff> buffs { get; } = new List<TBuff>();
        [ProtoMember(43, Name = @"equipSkillDataID")] public int equipSkillDataID { get; set; }
        /// <summary>
        /// equipSkillDataID is an int, while each TSkill.dataID in equipSkills is a long.
        /// </summary>
        [ProtoMember(44, Name = @"equipSkills")] public List<TSkill> equipSkills { get; } = new List<TSkill>();
        [ProtoMember(45, Name = @"umbrella")] public bool umbrella { get; set; }
    }
    /// <summary>
    /// This type has no fields, but as VoiceEvent field 13 a non-null instance is still written as
    /// a key and a zero length, so its presence is visible on the wire.
    /// </summary>
    [ProtoContract(Name = @"TVoiceDebugEchoRemoveMyVoices")]
    public class TVoiceDebugEchoRemoveMyVoices : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// receivedBytes is a byte[] with no initializer. It stays null when field 3 is absent.
    /// </summary>
    [ProtoContract(Name = @"TVoiceFrame")]
    public class TVoiceFrame : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"voiceID")] public int voiceID { get; set; }
        [ProtoMember(2, Name = @"evNumber")] public int evNumber { get; set; }
        [ProtoMember(3, Name = @"receivedBytes")] public byte[] receivedBytes { get; set; }
    }
    /// <summary>
    /// data is a repeated TVoiceInfoData, one entry per voice.
    /// </summary>
    [ProtoContract(Name = @"TVoiceInfo")]
    public class TVoiceInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"data")] public List<TVoiceInfoData> data { get; } = new List<TVoiceInfoData>();
    }
    /// <summary>
    /// All seven fields are ints. A frameDurationUs of 20000 takes three varint bytes, because it
    /// lies between 16384 and 2097151.
    /// </summary>
    [ProtoContract(Name = @"TVoiceInfoData")]
    public class TVoiceInfoData : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"voiceID")] public int voiceID { get; set; }
        [ProtoMember(2, Name = @"samplingRate")] public int samplingRate { get; set; }
        [ProtoMember(3, Name = @"channels")] public int channels { get; set; }
        [ProtoMember(4, Name = @"frameDurationUs")] public int frameDurationUs { get; set; }
        [ProtoMember(5, Name = @"bitrate")] public int bitrate { get; set; }
        [ProtoMember(6, Name = @"userData")] public int userData { get; set; }
        [ProtoMember(7, Name = @"eventNumber")] public int eventNumber { get; set; }
    }
    /// <summary>
    /// TVoiceRemove is empty. As VoiceEvent field 11 it is written as a key and a zero length
    /// whenever it is non-null.
    /// </summary>
    [ProtoContract(Name = @"TVoiceRemove")]
    public class TVoiceRemove : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// damage is an int and the coordinates are floats. skillID and targetID are longs.
    /// </summary>
    [ProtoContract(Name = @"UnitAttacked")]
    public class UnitAttacked : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"damage")] public int damage { get; set; }
        [ProtoMember(2, Name = @"posX")] public float posX { get; set; }
        [ProtoMember(3, Name = @"posY")] public float posY { get; set; }
        [ProtoMember(4, Name = @"skillID")] public long skillID { get; set; }
        [ProtoMember(5, Name = @"targetID")] public long targetID { get; set; }
    }
    /// <summary>
    /// unit is a TUnit sub-message that stays null when absent.
    /// </summary>
    [ProtoContract(Name = @"UnitJoined")]
    public class UnitJoined : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"unit")] public TUnit unit { get; set; }
    }
    /// <summary>
    /// Only the unit's long id is sent when it leaves.
    /// </summary>
    [ProtoContract(Name = @"UnitLeft")]
    public class UnitLeft : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"unitID")] public long unitID { get; set; }
    }
    /// <summary>
    /// args is a repeated long written unpacked. The command is an int at field 2, and velX and
    /// velY are floats. fixPosition is field 3 and unit field 5 here, while UnitUpdated uses 1 and
    /// 2 for them.
    /// </summary>
    [ProtoContract(Name = @"UnitMove")]
    public class UnitMove : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"args")] public List<long> args { get; } = new List<long>();
        [ProtoMember(2, Name = @"command")] public int command { get; set; }
        [ProtoMember(3, Name = @"fixPosition")] public bool fixPosition { get; set; }
        [ProtoMember(4, Name = @"timestamp")] public long timestamp { get; set; }
        [ProtoMember(5, Name = @"unit")] public TUnit unit { get; set; }
        [ProtoMember(6, Name = @"velX")] public float velX { get; set; }
        [ProtoMember(7, Name = @"velY")] public float velY { get; set; }
    }
    /// <summary>
    /// UnitTouched carries float coordinates and a targetID. UnitUntouched keeps only the targetID,
    /// at field 1 instead of 3.
    /// </summary>
    [ProtoContract(Name = @"UnitTouched")]
    public class UnitTouched : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"posX")] public float posX { get; set; }
        [ProtoMember(2, Name = @"posY")] public float posY { get; set; }
        [ProtoMember(3, Name = @"targetID")] public long targetID { get; set; }
    }
    [ProtoContract(Name = @"UnitUntouched")]
    public class UnitUntouched : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"targetID")] public long targetID { get; set; }
    }
    /// <summary>
    /// fixPosition comes first and unit second, a numbering that differs from UnitMove.
    /// </summary>
    [ProtoContract(Name = @"UnitUpdated")]
    public class UnitUpdated : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"fixPosition")] public bool fixPosition { get; set; }
        [ProtoMember(2, Name = @"unit")] public TUnit unit { get; set; }
    }
    /// <summary>
    /// UpdatePlayer declares no fields.
    /// </summary>
    [ProtoContract(Name = @"UpdatePlayer")]
    public class UpdatePlayer : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// UpdatePushToken is empty, so any token a peer sends is kept only as extension data.
    /// </summary>
    [ProtoContract(Name = @"UpdatePushToken")]
    public class UpdatePushToken : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// UpgradeItem and its Result have no declared fields.
    /// </summary>
    [ProtoContract(Name = @"UpgradeItem")]
    public class UpgradeItem : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// UseCoupon and its Result are empty. LoginResult reports whether coupons are enabled through
    /// enableCoupon.
    /// </summary>
    [ProtoContract(Name = @"UseCoupon")]
    public class UseCoupon : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// The request holds the long itemID. UseItemResult puts message at 1 and status at 2.
    /// </summary>
    [ProtoContract(Name = @"UseItem")]
    public class UseItem : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"itemID")] public long itemID { get; set; }
    }
    [ProtoContract(Name = @"UseItemResult")]
    public class UseItemResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
        [ProtoMember(2, Name = @"status")] public int status { get; set; }
    }
    /// <summary>
    /// The position is given as floats, and the skill and target as longs.
    /// </summary>
    [ProtoContract(Name = @"UseSkill")]
    public class UseSkill : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"posX")] public float posX { get; set; }
        [ProtoMember(2, Name = @"posY")] public float posY { get; set; }
        [ProtoMember(3, Name = @"skillID")] public long skillID { get; set; }
        [ProtoMember(4, Name = @"targetID")] public long targetID { get; set; }
    }
    /// <summary>
    /// visibleSkills is an unpacked long list, and status is an int that is omitted when 0.
    /// </summary>
    [ProtoContract(Name = @"UseSkillResult")]
    public class UseSkillResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"status")] public int status { get; set; }
        [ProtoMember(2, Name = @"visibleSkills")] public List<long> visibleSkills { get; } = new List<long>();
    }
    /// <summary>
    /// info, remove, frame and debugEchoRemoveMyVoices are four separate optional sub-messages at
    /// 10 to 13, not a protobuf oneof. Nothing stops several of them being set at once, so a reader
    /// must test each one for null.
    /// </summary>
    [ProtoContract(Name = @"VoiceEvent")]
    public class VoiceEvent : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
        [ProtoMember(2, Name = @"targetPlayerID")] public long targetPlayerID { get; set; }
        [ProtoMember(3, Name = @"echo")] public bool echo { get; set; }
        /// <summary>
        /// The sub-message fields start at 10 after echo at 3, and 10 to 13 still fit one-byte
        /// keys.
        /// </summary>
        [ProtoMember(10, Name = @"info")] public TVoiceInfo info { get; set; }
        [ProtoMember(11, Name = @"remove")] public TVoiceRemove remove { get; set; }
        [ProtoMember(12, Name = @"frame")] public TVoiceFrame frame { get; set; }
        [ProtoMember(13, Name = @"debugEchoRemoveMyVoices")] public TVoiceDebugEchoRemoveMyVoices debugEchoRemoveMyVoices { get; set; }
    }
    /// <summary>
    /// The request sends roomID and playerID, and the nested Result echoes roomID at field 3.
    /// </summary>
    [ProtoContract(Name = @"VoiceJoinRoom")]
    public class VoiceJoinRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"roomID")] public long roomID { get; set; }
        [ProtoMember(2, Name = @"playerID")] public long playerID { get; set; }
        [ProtoContract(Name = @"Result")]
        public class Result : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            [ProtoMember(1, Name = @"status")] public int status { get; set; }
            [ProtoMember(2, Name = @"message"), DefaultValue("")] public string message { get; set; } = "";
            [ProtoMember(3, Name = @"roomID")] public long roomID { get; set; }
        }
    }
    /// <summary>
    /// VoiceLeaveRoom declares no fields.
    /// </summary>
    [ProtoContract(Name = @"VoiceLeaveRoom")]
    public class VoiceLeaveRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// A full TPlayer travels in field 1, while VoicePlayerLeft sends only the long id.
    /// </summary>
    [ProtoContract(Name = @"VoicePlayerJoined")]
    public class VoicePlayerJoined : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"player")] public TPlayer player { get; set; }
    }
    [ProtoContract(Name = @"VoicePlayerLeft")]
    public class VoicePlayerLeft : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"playerID")] public long playerID { get; set; }
    }
    /// <summary>
    /// Both wait times are longs, and wins, loses and escapes are ints at 3 to 5. WaitRankGame has
    /// the same counters at 6 to 8, so the two layouts agree only on fields 1 and 2.
    /// </summary>
    [ProtoContract(Name = @"WaitHideAndSeek")]
    public class WaitHideAndSeek : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"estimatedWaitTime")] public long estimatedWaitTime { get; set; }
        [ProtoMember(2, Name = @"currentWaitTime")] public long currentWaitTime { get; set; }
        [ProtoMember(3, Name = @"wins")] public int wins { get; set; }
        [ProtoMember(4, Name = @"loses")] public int loses { get; set; }
        [ProtoMember(5, Name = @"escapes")] public int escapes { get; set; }
    }
    /// <summary>
    /// WaitRankGame has eleven fields, all with one-byte keys. tierPromotionSeriesCount and
    /// tierPromotionSeriesWins are separate ints, and nothing here keeps wins at or below count.
    /// </summary>
    [ProtoContract(Name = @"WaitRankGame")]
    public class WaitRankGame : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"estimatedWaitTime")] public long estimatedWaitTime { get; set; }
        [ProtoMember(2, Name = @"currentWaitTime")] public long currentWaitTime { get; set; }
        [ProtoMember(3, Name = @"isDormant")] public bool isDormant { get; set; }
        [ProtoMember(4, Name = @"rank")] public int rank { get; set; }
        [ProtoMember(5, Name = @"tier")] public int tier { get; set; }
        [ProtoMember(6, Name = @"wins")] public int wins { get; set; }
        [ProtoMember(7, Name = @"loses")] public int loses { get; set; }
        [ProtoMember(8, Name = @"escapes")] public int escapes { get; set; }
        [ProtoMember(9, Name = @"isTierPromotionSeries")] public bool isTierPromotionSeries { get; set; }
        [ProtoMember(10, Name = @"tierPromotionSeriesCount")] public int tierPromotionSeriesCount { get; set; }
        [ProtoMember(11, Name = @"tierPromotionSeriesWins")] public int tierPromotionSeriesWins { get; set; }
    }
    /// <summary>
    /// field and me are single sub-messages that stay null when absent, and units is a repeated
    /// TUnit. Nothing here prevents the unit in me from also appearing in units.
    /// </summary>
    [ProtoContract(Name = @"WelcomeField")]
    public class WelcomeField : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [ProtoMember(1, Name = @"field")] public TField field { get; set; }
        [ProtoMember(2, Name = @"me")] public TUnit me { get; set; }
        [ProtoMember(3, Name = @"units")] public List<TUnit> units { get; } = new List<TUnit>();
    }
}
