/*
 * Defines a player message: a name with a color and an italic flag, a level, several counters, a
 * last-connection value, a clan name and color, eight optional TItem members, three long id
 * members, an introduction text, ladder statistics, a play count and a newbie flag. Declaration
 * order differs from tag order and the tags from 1 to 33 are not contiguous, so only the
 * ProtoMember numbers define the wire layout. Every member is optional: scalars are omitted at
 * their default and TItem members while null. Undeclared tags are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace network
{
  [Serializable, ProtoContract(Name = @"TPlayerPublic")]
  public class TPlayerPublic : IExtensible
  {
    private string _name = @"";
    [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _nameColor = default(uint);
    /// <summary>
    /// nameColor is a uint written as a plain varint. Large values cost up to five bytes
    /// (0xFFFFFFFF takes 5), and 0 is not written at all.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"nameColor", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nameColor
    {
      get { return _nameColor; }
      set { _nameColor = value; }
    }
    private bool _nameItalic = default(bool);
    /// <summary>
    /// nameItalic uses tag 23 although it is declared third. Tags from 16 up take a two-byte key,
    /// e.g. (23&lt;&lt;3)|0 = 184.
    /// </summary>
    [ProtoMember(23, IsRequired = false, Name = @"nameItalic", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool nameItalic
    {
      get { return _nameItalic; }
      set { _nameItalic = value; }
    }
    private int _level = default(int);
    [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _kills = default(int);
    /// <summary>
    /// kills, survivals, rescues and escapes are independent ints. Nothing here checks that they
    /// are non-negative, and a negative value would be written as a ten-byte varint.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name = @"kills", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int kills
    {
      get { return _kills; }
      set { _kills = value; }
    }
    private int _survivals = default(int);
    [ProtoMember(5, IsRequired = false, Name = @"survivals", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int survivals
    {
      get { return _survivals; }
      set { _survivals = value; }
    }
    private int _rescues = default(int);
    [ProtoMember(6, IsRequired = false, Name = @"rescues", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rescues
    {
      get { return _rescues; }
      set { _rescues = value; }
    }
    private long _lastConnectedAt = default(long);
    /// <summary>
    /// This class does not fix the unit of lastConnectedAt. The value is carried as a raw long and
    /// dropped from the wire when 0.
    /// </summary>
    [ProtoMember(8, IsRequired = false, Name = @"lastConnectedAt", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lastConnectedAt
    {
      get { return _lastConnectedAt; }
      set { _lastConnectedAt = value; }
    }
    private int _escapes = default(int);
    [ProtoMember(11, IsRequired = false, Name = @"escapes", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int escapes
    {
      get { return _escapes; }
      set { _escapes = value; }
    }
    private string _clanName = "";
    /// <summary>
    /// clanName and clanNameColor travel separately, and each is omitted only at its own default,
    /// so a color can be sent with an empty name.
    /// </summary>
    [ProtoMember(12, IsRequired = false, Name = @"clanName", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanName
    {
      get { return _clanName; }
      set { _clanName = value; }
    }
    private uint _clanNameColor = default(uint);
    [ProtoMember(13, IsRequired = false, Name = @"clanNameColor", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint clanNameColor
    {
      get { return _clanNameColor; }
      set { _clanNameColor = value; }
    }
    private network.TItem _avatar = null;
    /// <summary>
    /// Each TItem member is a nested message that stays null unless the sender includes it, so
    /// readers must check avatar and the other item members for null before use. Deserializing into
    /// an existing instance merges into a non-null member rather than replacing it.
    /// </summary>
    [ProtoMember(14, IsRequired = false, Name = @"avatar", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public network.TItem avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private network.TItem _madAvatar = null;
    /// <summary>
    /// madAvatar has tag 22 although it is declared next to avatar (tag 14). The two members are
    /// read and written independently.
    /// </summary>
    [ProtoMember(22, IsRequired = false, Name = @"madAvatar", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public network.TItem madAvatar
    {
      get { return _madAvatar; }
      set { _madAvatar = value; }
    }
    private network.TItem _pet = null;
    /// <summary>
    /// pet is a TItem like avatar, so its stats list of TPetStat entries travels inside this
    /// message, nested two levels deep.
    /// </summary>
    [ProtoMember(15, IsRequired = false, Name = @"pet", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public network.TItem pet
    {
      get { return _pet; }
      set { _pet = value; }
    }
    private network.TItem _nameTag = null;
    [ProtoMember(19, IsRequired = false, Name = @"nameTag", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public network.TItem nameTag
    {
      get { return _nameTag; }
      set { _nameTag = value; }
    }
    private network.TItem _emblem = null;
    [ProtoMember(33, IsRequired = false, Name = @"emblem", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public network.TItem emblem
    {
      get { return _emblem; }
      set { _emblem = value; }
    }
    private network.TItem _avatarTrail = null;
    [ProtoMember(20, IsRequired = false, Name = @"avatarTrail", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public network.TItem avatarTrail
    {
      get { return _avatarTrail; }
      set { _avatarTrail = value; }
    }
    private network.TItem _avatarEffect = null;
    [ProtoMember(29, IsRequired = false, Name = @"avatarEffect", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public network.TItem avatarEffect
    {
      get { return _avatarEffect; }
      set { _avatarEffect = value; }
    }
    private network.TItem _avatarChatBalloon = null;
    [ProtoMember(30, IsRequired = false, Name = @"avatarChatBalloon", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public network.TItem avatarChatBalloon
    {
      get { return _avatarChatBalloon; }
      set { _avatarChatBalloon = value; }
    }
    private long _avatarUnitID = default(long);
    /// <summary>
    /// avatarUnitID, petUnitID and nameTagID are separate long members from the avatar, pet and
    /// nameTag items. This class does not keep them in step with those items' id or dataID values.
    /// </summary>
    [ProtoMember(17, IsRequired = false, Name = @"avatarUnitID", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long avatarUnitID
    {
      get { return _avatarUnitID; }
      set { _avatarUnitID = value; }
    }
    private long _petUnitID = default(long);
    [ProtoMember(18, IsRequired = false, Name = @"petUnitID", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long petUnitID
    {
      get { return _petUnitID; }
      set { _petUnitID = value; }
    }
    private long _nameTagID = default(long);
    [ProtoMember(21, IsRequired = false, Name = @"nameTagID", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long nameTagID
    {
      get { return _nameTagID; }
      set { _nameTagID = value; }
    }
    private string _introduction = "";
    /// <summary>
    /// introduction is free text under tag 16, the lowest tag here that needs a two-byte key:
    /// (16&lt;&lt;3)|2 = 130.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name = @"introduction", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string introduction
    {
      get { return _introduction; }
      set { _introduction = value; }
    }
    private int _ladderRating = default(int);
    /// <summary>
    /// The five ladder members (tags 24 to 28) are plain ints with no relation enforced between
    /// them; for example, ladderWins plus ladderLoses is not checked against any total.
    /// </summary>
    [ProtoMember(24, IsRequired = false, Name = @"ladderRating", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ladderRating
    {
      get { return _ladderRating; }
      set { _ladderRating = value; }
    }
    private int _ladderRankEmblem = default(int);
    [ProtoMember(25, IsRequired = false, Name = @"ladderRankEmblem", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ladderRankEmblem
    {
      get { return _ladderRankEmblem; }
      set { _ladderRankEmblem = value; }
    }
    private int _ladderWins = default(int);
    [ProtoMember(26, IsRequired = false, Name = @"ladderWins", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ladderWins
    {
      get { return _ladderWins; }
      set { _ladderWins = value; }
    }
    private int _ladderLoses = default(int);
    [ProtoMember(27, IsRequired = false, Name = @"ladderLoses", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ladderLoses
    {
      get { return _ladderLoses; }
      set { _ladderLoses = value; }
    }
    private int _ladderEscapes = default(int);
    [ProtoMember(28, IsRequired = false, Name = @"ladderEscapes", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ladderEscapes
    {
      // ladderEscapes is separate from escapes (tag 11), and each value is carried on its own.
      get { return _ladderEscapes; }
      set { _ladderEscapes = value; }
    }
    private int _mafiaPlayCount = default(int);
    [ProtoMember(31, IsRequired = false, Name = @"mafiaPlayCount", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mafiaPlayCount
    {
      get { return _mafiaPlayCount; }
      set { _mafiaPlayCount = value; }
    }
    private bool _isNewbie = default(bool);
    /// <summary>
    /// isNewbie is omitted when false, so a reader that finds no tag 32 sees false.
    /// </summary>
    [ProtoMember(32, IsRequired = false, Name = @"isNewbie", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isNewbie
    {
      get { return _isNewbie; }
      set { _isNewbie = value; }
    }
    /// <summary>
    /// Stores fields whose tags are not declared above, so they are written back unchanged when
    /// this object is serialized again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
