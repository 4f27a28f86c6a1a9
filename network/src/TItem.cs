/*
 * Defines an item message of identifiers, a name and description, counts, level and experience
 * values, a lock flag, a list of TPetStat entries and a float ordering key. Scalars are omitted at
 * their zero, false or empty default, so a receiver cannot tell an explicit zero from an absent
 * field. TPlayerPublic embeds this type in several of its members. Each TPetStat in stats is
 * written as its own nested message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace network
{
  [Serializable, ProtoContract(Name = @"TItem")]
  public class TItem : IExtensible
  {
    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    private long _dataID = default(long);
    /// <summary>
    /// Tags do not follow declaration order: dataID is 3, count is 4 and name is 10. Only the tag
    /// number identifies a member on the wire, so moving declarations is harmless but changing a
    /// number is not.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"dataID", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long dataID
    {
      get { return _dataID; }
      set { _dataID = value; }
    }
    private string _name = "";
    [ProtoMember(10, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _count = default(int);
    [ProtoMember(4, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private long _untilAt = default(long);
    [ProtoMember(5, IsRequired = false, Name = @"untilAt", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long untilAt
    {
      get { return _untilAt; }
      set { _untilAt = value; }
    }
    private string _desc = "";
    [ProtoMember(6, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private int _level = default(int);
    [ProtoMember(7, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp = default(int);
    [ProtoMember(8, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int _maxEXP = default(int);
    /// <summary>
    /// exp and maxEXP are independent values, and nothing in this class keeps exp at or below
    /// maxEXP.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name = @"maxEXP", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxEXP
    {
      get { return _maxEXP; }
      set { _maxEXP = value; }
    }
    private int _grade = default(int);
    [ProtoMember(11, IsRequired = false, Name = @"grade", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    private bool _locked = default(bool);
    [ProtoMember(13, IsRequired = false, Name = @"locked", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool locked
    {
      get { return _locked; }
      set { _locked = value; }
    }
    private int _life = default(int);
    [ProtoMember(14, IsRequired = false, Name = @"life", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int life
    {
      get { return _life; }
      set { _life = value; }
    }
    private readonly List<network.TPetStat> _stats = new List<network.TPetStat>();
    /// <summary>
    /// Each TPetStat is written as a length-delimited nested message under tag 20, and tags of 16
    /// and up need a two-byte key, e.g. (20&lt;&lt;3)|2 = 162. Because the list has no setter,
    /// reading adds elements to the existing list.
    /// </summary>
    [ProtoMember(20, Name = @"stats", DataFormat = DataFormat.Default)]
    public List<network.TPetStat> stats
    {
      get { return _stats; }
    }

    private float _order = default(float);
    /// <summary>
    /// FixedSize writes the float as four bytes whatever its value. Tag 100 gives the key
    /// (100&lt;&lt;3)|5 = 805, a two-byte varint, so this member costs six bytes whenever it is
    /// non-zero.
    /// </summary>
    [ProtoMember(100, IsRequired = false, Name = @"order", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float order
    {
      get { return _order; }
      set { _order = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
