// Stand-in for the game server (world and edge): listens on 127.0.0.1 at the settings' worldPort (world
// server: lobby, shop, clans) and edgePort (edge server: rooms and fields), one in-memory state for both.
// Independent of Unity. Usage: var server = GameServer.Start(); ... server.Stop();
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServerStandIn;

public class GameServer
{
    /// <summary>Where the server writes what it does (standard error by default; set to null for silence).</summary>
    public static Action<string> Logger = m => Console.Error.WriteLine("[GameServer] " + m);
    internal static void Log(string message) => Logger?.Invoke(message);

    readonly State _state = new State();
    readonly Handlers _handlers;
    readonly Web _web;
    readonly List<TcpListener> _listeners = new List<TcpListener>();
    volatile bool _stopped;

    public int WorldPort { get; private set; }
    public int EdgePort { get; private set; }
    public int WebPort { get; private set; }

    GameServer() { _handlers = new Handlers(_state); _web = new Web(_state); }

    /// <summary>Reads the settings (default: Settings.json beside the server) and listens; returns when both
    /// ports accept connections. A port of 0 in the settings picks a free port (see WorldPort/EdgePort).</summary>
    public static GameServer Start(string settingsPath = null)
    {
        Settings settings = Settings.Load(settingsPath);
        var server = new GameServer();
        try
        {
            server.WorldPort = server.Listen(settings.worldHost, settings.worldPort, ServerKind.World);
            server.EdgePort = server.Listen(settings.edgeHost, settings.edgePort, ServerKind.Edge);
            server.WebPort = server._web.Start(settings.worldHost, settings.webPort);
        }
        catch { server.Stop(); throw; }
        return server;
    }

    int Listen(string host, int port, ServerKind kind)
    {
        IPAddress address = IPAddress.TryParse(host, out var a) ? a : IPAddress.Loopback;
        var listener = new TcpListener(address, port);
        listener.Start();
        _listeners.Add(listener);
        new Thread(() => AcceptLoop(listener, kind)) { IsBackground = true, Name = "GameServer " + kind }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    void AcceptLoop(TcpListener listener, ServerKind kind)
    {
        while (!_stopped)
        {
            TcpClient client;
            try { client = listener.AcceptTcpClient(); }
            catch (Exception) { if (_stopped) return; continue; }
            var session = new Session(kind, client);
            lock (_state.Lock) _state.Sessions.Add(session);
            new Thread(() => session.Run(_handlers.Dispatch, Closed)) { IsBackground = true, Name = "GameServer " + kind + " client" }.Start();
        }
    }

    void Closed(Session session)
    {
        lock (_state.Lock) _state.Sessions.Remove(session);
        _handlers.Closed(session);
    }

    /// <summary>Stops listening and closes every connection.</summary>
    public void Stop()
    {
        if (_stopped) return;
        _stopped = true;
        foreach (TcpListener l in _listeners) { try { l.Stop(); } catch { } }
        _web.Stop();
        Session[] sessions;
        lock (_state.Lock) sessions = _state.Sessions.ToArray();
        foreach (Session s in sessions) s.Close();
    }
}
