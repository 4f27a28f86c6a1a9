/*
 * Carries three optional strings under tags 1 to 3 as a protobuf-net message. Each starts empty
 * and is omitted from the wire while it equals that default, and undeclared tags are kept in the
 * extension object so a read-write round trip preserves them.
 */
using System;
using ProtoBuf;

namespace network
{
  [Serializable, ProtoContract(Name = @"TIceServer")]
  public class TIceServer : IExtensible
  {
    private string _url = "";
    /// <summary>
    /// Strings are written as length-prefixed UTF-8 bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"url", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url
    {
      get { return _url; }
      set { _url = value; }
    }
    private string _username = "";
    [ProtoMember(2, IsRequired = false, Name = @"username", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private string _password = "";
    [ProtoMember(3, IsRequired = false, Name = @"password", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
