/*
 * Defines a protobuf-net message of three optional ints under tags 1 to 3, used as the element
 * type of TItem.stats. Each int is omitted at 0, and a negative value takes ten bytes as a plain
 * varint.
 */
using System;
using ProtoBuf;

namespace network
{
  [Serializable, ProtoContract(Name = @"TPetStat")]
  public class TPetStat : IExtensible
  {
    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _grade = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"grade", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    private int _job = default(int);
    [ProtoMember(3, IsRequired = false, Name = @"job", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int job
    {
      get { return _job; }
      set { _job = value; }
    }
    /// <summary>
    /// Keeps fields with undeclared tags so that a TPetStat read and then rewritten does not lose
    /// them. Extensible.GetExtensionObject creates it only on request.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
