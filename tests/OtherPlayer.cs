using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using network;
using ProtoBuf;
using UnityEngine;
using Xunit;

// Another player's game, a plain client of the server stand-in: a guest logged in on the world port and, given a
// room, in it on the edge port. A frame is one Packet with a Base128 length prefix, the message in its field 3 and
// the type named after the message's class. What both connections get is kept in Got, in order.
public sealed class OtherPlayer : IDisposable
{
    readonly TcpClient _world, _edge;
    int _seen;   // how many of Got the waits have gone past
    public readonly ConcurrentQueue<Packet> Got = new ConcurrentQueue<Packet>();
    public readonly TPlayer TPlayer;
    public readonly TUnit Unit;   // in the room
    public long ID => TPlayer.id;
    public string Name => TPlayer.@public.name;

    public OtherPlayer(GameServer server, long roomID = 0)
    {
        _world = Open(server.WorldPort);
        TPlayer = World(new Login()).Wait<LoginResult>().player;
        if (roomID == 0) return;
        // Status 0 means the join succeeded.
        Assert.Equal(0, World(new JoinRoom { id = roomID }).Wait<JoinRoomResult>().status);
        _edge = Open(server.EdgePort);
        // The edge login comes only after the room has been joined on the world connection.
        Unit = Edge(new LoginEdge { playerID = ID }).Wait<WelcomeField>().me;
    }

    TcpClient Open(int port)
    {
        // One reader thread per connection reads frames until the stream ends (null) or the read
        // throws once the socket closes, which ends the thread quietly.
        var c = new TcpClient("127.0.0.1", port);
        new Thread(() =>
        {
            try { for (Packet p; (p = (Packet)Utility.serializer.DeserializeWithLengthPrefix(c.GetStream(), null, typeof(Packet), PrefixStyle.Base128, 0)) != null;) Got.Enqueue(p); }
            catch { }
        }) { IsBackground = true }.Start();
        return c;
    }

    static string TypeOf(Type t) => t.IsNested ? t.DeclaringType.Name + t.Name : t.Name;   // GetFarmRooms.Result: GetFarmRoomsResult

    OtherPlayer Send(TcpClient c, IExtensible msg)
    {
        // id is always 1. The class name must exist in Packet.Type, or Enum.Parse throws.
        var p = new Packet { type = Enum.Parse<Packet.Type>(TypeOf(msg.GetType())), id = 1 };
        Utility.AppendValue(p, msg);
        Utility.serializer.SerializeWithLengthPrefix(c.GetStream(), p, typeof(Packet), PrefixStyle.Base128, 0);
        return this;
    }
    public OtherPlayer World(IExtensible msg) => Send(_world, msg);
    public OtherPlayer Edge(IExtensible msg) => Send(_edge, msg);

    /// <summary>The first packet of T's type since the last one waited for that matches (the game's frames run meanwhile).</summary>
    public T Wait<T>(Func<T, bool> match = null, int frames = 150) where T : class, IExtensible, new()
    {
        T found = null;
        Assert.True(Player.RunUntil(() =>
        {
            // Enumerating the queue takes a snapshot; packets that arrive meanwhile are seen on a
            // later frame.
            foreach (Packet p in Got.Skip(_seen))
            {
                // Every packet gone past counts, matched or not, so a later Wait never sees
                // packets an earlier Wait skipped, even ones of another type.
                _seen++;
                if (p.type.ToString() == TypeOf(typeof(T)) && (match == null || match(p.Get<T>()))) { found = p.Get<T>(); return true; }
            }
            return false;
        }, frames), "no " + TypeOf(typeof(T)));
        return found;
    }

    /// <summary>
    /// _edge is null when no room was given.
    /// </summary>
    public void Dispose() { _world.Close(); _edge?.Close(); }
}
