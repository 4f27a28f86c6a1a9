/*
 * Round-trips protobuf messages through one NetworkSerializer type model: Bytes writes a value to
 * a byte array and Parse reads one back as a given type. Filled and Value build messages whose
 * members are all set away from their defaults, recursing into sub-messages, so a field that is
 * dropped or changed on the way shows in a JSON comparison. The other facts check the wire form
 * directly: a Packet body as extension field 3 behind a length prefix, omitted defaults, packed
 * lists, kept unknown fields and a refused packet type.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.Json;
using network;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

// N1: messages written with NetworkSerializer and read back, alone and inside a Packet.
public class NetworkTests
{
    static readonly TypeModel Model = new NetworkSerializer();

    static byte[] Bytes(object value)
    {
        var stream = new MemoryStream();
        Model.Serialize(stream, value);
        return stream.ToArray();
    }

    static object Parse(byte[] bytes, Type type) => Model.Deserialize(new MemoryStream(bytes), null, type);

    // sets every member to a value other than its default, lists to two items, sub-messages filled in turn
    static object Filled(Type type, int depth)
    {
        // n counts up across properties and list items, so no two filled members get the same
        // value.
        var obj = Activator.CreateInstance(type);
        int n = 1;
        foreach (var p in type.GetProperties())
        {
            // Read-only list properties cannot be set, so two items are added to the list the new
            // object already holds.
            if (p.CanWrite)
                p.SetValue(obj, Value(p.PropertyType, n++, depth));
            else if (p.GetValue(obj) is IList list)
                for (int i = 0; i < 2; i++)
                    list.Add(Value(p.PropertyType.GetGenericArguments()[0], n++, depth));
        }
        return obj;
    }

    static object Value(Type t, int n, int depth)
    {
        // Negative ints, longs past 32 bits and uints with the top bit set force the widest
        // varints; for n = 3 these are -3, 30000000000 and 0x80000003.
        if (t == typeof(int)) return -n;
        if (t == typeof(long)) return n * 10000000000L;
        if (t == typeof(uint)) return (uint)n + 0x80000000u;
        if (t == typeof(bool)) return true;
        if (t == typeof(float)) return n + 0.5f;
        if (t == typeof(double)) return n + 0.25;
        if (t == typeof(string)) return "s" + n;
        if (t == typeof(byte[])) return new byte[] { (byte)n, 0, 255 };
        // A fixed defined value, since an undefined Packet.Type fails to serialize, as the last
        // fact shows.
        if (t == typeof(Packet.Type)) return Packet.Type.GetRooms;
        if (t.IsArray)
        {
            var a = Array.CreateInstance(t.GetElementType(), 2);
            for (int i = 0; i < 2; i++) a.SetValue(Value(t.GetElementType(), n + i, depth), i);
            return a;
        }
        // Any other type is taken as a message: filled one level shallower, or left at its
        // defaults once depth reaches 0, so Filled(type, 2) fills two nested levels.
        return depth > 0 ? Filled(t, depth - 1) : Activator.CreateInstance(t);
    }

    [Fact]
    public void EveryRegisteredMessageIsReadBackEqual()
    {
        // The count includes enums; the loop then skips them because they have no members to fill.
        var types = typeof(Packet).Assembly.GetTypes().Where(Model.IsDefined).ToList();
        Assert.Equal(294, types.Count);
        foreach (var type in types.Where(t => !t.IsEnum))
        {
            var sent = Filled(type, 2);
            var bytes = Bytes(sent);
            var got = Parse(bytes, type);
            Assert.Equal(JsonSerializer.Serialize(sent), JsonSerializer.Serialize(got));
            // Re-serializing what was read must give the same bytes, not just equal members.
            Assert.Equal(bytes, Bytes(got));
        }
    }

    [Fact]
    public void PacketCarriesAMessageAsAnExtensionField()
    {
        var packet = new Packet { type = Packet.Type.GetRoomsResult, id = 7 };
        var result = new GetRoomsResult { status = 1, playerCount = 3 };
        result.rooms.Add(new TRoomStub { id = 5, name = "room" });
        // The body goes in field 3, where OtherPlayer also puts each message.
        Extensible.AppendValue(Model, packet, 3, DataFormat.Default, result);

        var stream = new MemoryStream();
        // Field number 0 with Base128 writes only the length before the packet, with no field
        // header.
        Model.SerializeWithLengthPrefix(stream, packet, typeof(Packet), PrefixStyle.Base128, 0);
        stream.Position = 0;
        var got = (Packet)Model.DeserializeWithLengthPrefix(stream, null, typeof(Packet), PrefixStyle.Base128, 0);

        Assert.Equal(Packet.Type.GetRoomsResult, got.type);
        Assert.Equal(7, got.id);
        Assert.True(Extensible.TryGetValue(Model, typeof(GetRoomsResult), got, 3, DataFormat.Default, true, out object body));
        Assert.Equal(JsonSerializer.Serialize(result), JsonSerializer.Serialize(body));
    }

    [Fact]
    public void DefaultValuesAreLeftOut()
    {
        Assert.Empty(Bytes(new TUnit { name = "" }));
        // 0x08 is field 1 as a varint and 0x01 its value; the empty message adds nothing.
        Assert.Equal(new byte[] { 0x08, 0x01 }, Bytes(new AddFriendResult { status = 1, message = "" }));
        // a required enum is written even at its first value
        Assert.Equal(new byte[] { 0x08, 100 }, Bytes(new Packet { type = Packet.Type.Login }));
    }

    [Fact]
    public void PackedListsAreAcceptedAndNestedMessagesKept()
    {
        // field 2 (numbers) of TBingo sent packed: 2 bytes of varints 3, 4
        var bingo = (TBingo)Parse(new byte[] { 0x12, 0x02, 0x03, 0x04, 0x10, 0x05 }, typeof(TBingo));
        // The packed 3 and 4 are followed by an unpacked 5 (0x10 is field 2 as a varint), and all
        // three end up in one list.
        Assert.Equal(new[] { 3, 4, 5 }, bingo.numbers);

        var welcome = new WelcomeField { me = new TUnit { id = 1 } };
        welcome.units.Add(new TUnit { id = 2 });
        welcome.units.Add(new TUnit { id = 3 });
        var got = (WelcomeField)Parse(Bytes(welcome), typeof(WelcomeField));
        Assert.Equal(1, got.me.id);
        Assert.Equal(new long[] { 2, 3 }, got.units.Select(u => u.id));
    }

    [Fact]
    public void UnknownFieldsAreKeptAsExtensionData()
    {
        // AddFriend has fields 1 and 2; field 9 (varint 42) is not its own
        var bytes = new byte[] { 0x10, 0x05, 0x48, 42 };
        var got = (AddFriend)Parse(bytes, typeof(AddFriend));
        Assert.Equal(5, got.playerID);
        // Field 9 (tag 0x48) is written back unchanged, after playerID from field 2.
        Assert.Equal(bytes, Bytes(got));
    }

    [Fact]
    public void UnknownPacketTypeIsRefused()
    {
        // 0x74 is 116: the undefined value is refused both when reading and when writing.
        Assert.ThrowsAny<ProtoException>(() => Parse(new byte[] { 0x08, 0x74 }, typeof(Packet))); // 116 is no type
        Assert.ThrowsAny<ProtoException>(() => Bytes(new Packet { type = (Packet.Type)116 }));
    }
}
