// Stand-in for the game server (world and edge): the wire protocol. A frame is one network.Packet with a
// Base128 length prefix; the message rides in the Packet as extension field 3. Both through NetworkSerializer.
using System;
using System.IO;
using network;
using ProtoBuf;

namespace GameServerStandIn
{
    internal static class Protocol
    {
        public const int MessageField = 3;
        public static readonly NetworkSerializer Model = new NetworkSerializer();

        /// <summary>Reads one frame; null at the end of the stream.</summary>
        public static Packet Read(Stream stream) =>
            (Packet)Model.DeserializeWithLengthPrefix(stream, null, typeof(Packet), PrefixStyle.Base128, 0);

        /// <summary>The bytes of one frame (written in one go so that frames never interleave).</summary>
        public static byte[] Frame(Packet packet)
        {
            using var ms = new MemoryStream();
            Model.SerializeWithLengthPrefix(ms, packet, typeof(Packet), PrefixStyle.Base128, 0);
            return ms.ToArray();
        }

        public static Packet Make(Packet.Type type, long id, object msg)
        {
            var packet = new Packet { type = type, id = id };
            if (msg != null) Extensible.AppendValue(Model, packet, MessageField, DataFormat.Default, msg);
            return packet;
        }

        /// <summary>The message of a packet as <paramref name="type"/> (a new empty one if it carries none).</summary>
        public static object Get(Packet packet, Type type) =>
            Extensible.TryGetValue(Model, type, packet, MessageField, DataFormat.Default, true, out object value)
                ? value : Activator.CreateInstance(type);

        public static T Get<T>(Packet packet) where T : new() => (T)Get(packet, typeof(T));

        /// <summary>The message class named like a packet type: X -> network.X, XResult -> network.XResult
        /// or the nested network.X.Result. Null if there is none.</summary>
        public static Type ClassOf(Packet.Type type)
        {
            string name = type.ToString();
            var asm = typeof(Packet).Assembly;
            Type t = asm.GetType("network." + name);
            if (t == null && name.EndsWith("Result") && name.Length > 6)
                t = asm.GetType("network." + name.Substring(0, name.Length - 6) + "+Result");
            return t != null && typeof(IExtensible).IsAssignableFrom(t) ? t : null;
        }

        /// <summary>The packet type that carries a message class (the inverse of ClassOf).</summary>
        public static Packet.Type TypeOf(Type cls)
        {
            string name = cls.IsNested && cls.Name == "Result" ? cls.DeclaringType.Name + "Result" : cls.Name;
            return Enum.TryParse(name, out Packet.Type t) && t.ToString() == name
                ? t : throw new ArgumentException("no Packet.Type carries " + cls.FullName);
        }

        /// <summary>The reply type of a request type: XResult if the enum has one, else null.</summary>
        public static Packet.Type? ResultTypeOf(Packet.Type request) =>
            Enum.TryParse(request + "Result", out Packet.Type t) && t.ToString() == request + "Result" ? t : null;
    }
}
