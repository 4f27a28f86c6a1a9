// Stand-in for the game server (world and edge): one client connection (the game's WorldClient or
// EdgeClient). Reads frames on its own thread; Send may be called from any thread.
using System;
using System.IO;
using System.Net.Sockets;
using network;

namespace GameServerStandIn
{
    internal enum ServerKind { World, Edge }

    internal sealed class Session
    {
        public readonly ServerKind Server;
        public PlayerState Player;                    // set by Login (world) / the edge's login
        readonly TcpClient _client;
        readonly Stream _stream;
        readonly object _writeLock = new object();
        volatile bool _closed;

        public Session(ServerKind server, TcpClient client)
        {
            Server = server;
            _client = client;
            _client.NoDelay = true;
            _stream = client.GetStream();
        }

        public bool Closed => _closed;

        /// <summary>Sends a packet; a broken connection just closes the session.</summary>
        public void Send(Packet packet)
        {
            if (_closed) return;
            byte[] frame = Protocol.Frame(packet);
            try { lock (_writeLock) _stream.Write(frame, 0, frame.Length); }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException) { Close(); }
        }

        /// <summary>Pushes a message (id 0); the packet type comes from the message's class.</summary>
        public void Push(object msg) => Send(Protocol.Make(Protocol.TypeOf(msg.GetType()), 0, msg));

        public void Push(Packet.Type type, object msg) => Send(Protocol.Make(type, 0, msg));

        /// <summary>Reads frames until the peer closes, handing each to <paramref name="onPacket"/>.</summary>
        public void Run(Action<Session, Packet> onPacket, Action<Session> onClosed)
        {
            try
            {
                while (!_closed)
                {
                    Packet packet = Protocol.Read(_stream);
                    if (packet == null) break;
                    onPacket(this, packet);
                }
            }
            catch (Exception e) when (!_closed) { GameServer.Log($"{Server} connection ended: {e.GetType().Name}: {e.Message}"); }
            catch { }
            finally { Close(); onClosed(this); }
        }

        public void Close()
        {
            if (_closed) return;
            _closed = true;
            try { _client.Close(); } catch { }
        }
    }
}
