/*
 * Defines a protobuf-net message with thirteen tagged members: a long time value under tag 1, six
 * repeated lists under tags 2 to 7, four single final* values and two flags. A scalar is left off
 * the wire while it holds its zero or false default, so a reader sees an absent field and an
 * explicit zero the same way. The lists have no setters and are filled in place during
 * deserialization. Tags this contract does not declare are kept in the extension object, so they
 * survive a read-write round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace network
{
  [Serializable, ProtoContract(Name = @"TBingo")]
  public class TBingo : IExtensible
  {
    private long _nextInitializationTimeAt = default(long);
    /// <summary>
    /// The tag number, not the member name or position, is the wire identity, so renumbering breaks
    /// reading of data written under the old number. TwosComplement is a plain varint: 1 takes one
    /// byte, while -1 takes ten.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"nextInitializationTimeAt", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long nextInitializationTimeAt
    {
      get { return _nextInitializationTimeAt; }
      set { _nextInitializationTimeAt = value; }
    }
    private readonly List<int> _numbers = new List<int>();
    /// <summary>
    /// Repeated tags are not marked packed, so every element carries its own key. Deserializing
    /// into an instance that already holds items appends to the list rather than replacing it.
    /// </summary>
    [ProtoMember(2, Name = @"numbers", DataFormat = DataFormat.TwosComplement)]
    public List<int> numbers
    {
      get { return _numbers; }
    }

    /// <summary>
    /// opens is read and written separately from numbers, and nothing in this class requires the
    /// two lists, or the reward lists below, to have the same count.
    /// </summary>
    private readonly List<bool> _opens = new List<bool>();
    [ProtoMember(3, Name = @"opens", DataFormat = DataFormat.Default)]
    public List<bool> opens
    {
      get { return _opens; }
    }

    private readonly List<long> _rewards = new List<long>();
    [ProtoMember(4, Name = @"rewards", DataFormat = DataFormat.TwosComplement)]
    public List<long> rewards
    {
      get { return _rewards; }
    }

    private readonly List<int> _rewardGrades = new List<int>();
    [ProtoMember(5, Name = @"rewardGrades", DataFormat = DataFormat.TwosComplement)]
    public List<int> rewardGrades
    {
      get { return _rewardGrades; }
    }

    private readonly List<int> _rewardCounts = new List<int>();
    [ProtoMember(6, Name = @"rewardCounts", DataFormat = DataFormat.TwosComplement)]
    public List<int> rewardCounts
    {
      get { return _rewardCounts; }
    }

    private readonly List<int> _rewardDays = new List<int>();
    [ProtoMember(7, Name = @"rewardDays", DataFormat = DataFormat.TwosComplement)]
    public List<int> rewardDays
    {
      get { return _rewardDays; }
    }

    private long _finalReward = default(long);
    /// <summary>
    /// The four final* members use the element types of rewards, rewardGrades, rewardCounts and
    /// rewardDays (a long, then three ints), but each is a single optional value that is absent on
    /// the wire when zero.
    /// </summary>
    [ProtoMember(8, IsRequired = false, Name = @"finalReward", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long finalReward
    {
      get { return _finalReward; }
      set { _finalReward = value; }
    }
    private int _finalRewardGrade = default(int);
    [ProtoMember(9, IsRequired = false, Name = @"finalRewardGrade", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finalRewardGrade
    {
      get { return _finalRewardGrade; }
      set { _finalRewardGrade = value; }
    }
    private int _finalRewardCount = default(int);
    [ProtoMember(10, IsRequired = false, Name = @"finalRewardCount", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finalRewardCount
    {
      get { return _finalRewardCount; }
      set { _finalRewardCount = value; }
    }
    private int _finalRewardDay = default(int);
    [ProtoMember(11, IsRequired = false, Name = @"finalRewardDay", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finalRewardDay
    {
      get { return _finalRewardDay; }
      set { _finalRewardDay = value; }
    }
    private bool _freeChangeFinalRewardItem = default(bool);
    [ProtoMember(12, IsRequired = false, Name = @"freeChangeFinalRewardItem", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool freeChangeFinalRewardItem
    {
      get { return _freeChangeFinalRewardItem; }
      set { _freeChangeFinalRewardItem = value; }
    }
    private bool _freeChangeBingoBoard = default(bool);
    [ProtoMember(13, IsRequired = false, Name = @"freeChangeBingoBoard", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool freeChangeBingoBoard
    {
      get { return _freeChangeBingoBoard; }
      set { _freeChangeBingoBoard = value; }
    }
    /// <summary>
    /// Holds fields whose tags are not declared here. Extensible.GetExtensionObject creates it only
    /// when createIfMissing is true, so it stays null for messages with no unknown data.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
