// Stand-in for the game server (world and edge): the request dispatcher. A handler is a method of the
// partial class Handlers (one per request type, in the files beside this one) of the shape
//     object Name(Session s, network.X request)
// It is found by its parameter type and serves packets of type X. It runs under State.Lock. Its return value
// is the reply (sent with the request's id; the packet type is named after the reply's class: LoginResult,
// X.Result -> XResult), or a ready Packet, or null for no reply. Requests without a handler get a failure.
using System;
using System.Collections.Generic;
using System.Reflection;
using network;

namespace GameServerStandIn
{
    internal sealed partial class Handlers
    {
        public const string NotSupported = "not supported by the server stand-in";
        readonly State S;
        readonly Dictionary<Packet.Type, (Type request, MethodInfo method)> _map = new Dictionary<Packet.Type, (Type, MethodInfo)>();

        public Handlers(State state)
        {
            S = state;
            foreach (MethodInfo m in typeof(Handlers).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (m.ReturnType != typeof(object) || ps.Length != 2 || ps[0].ParameterType != typeof(Session)
                    || ps[1].ParameterType == typeof(Packet) || !typeof(ProtoBuf.IExtensible).IsAssignableFrom(ps[1].ParameterType)) continue;
                Packet.Type type = Protocol.TypeOf(ps[1].ParameterType);
                if (_map.ContainsKey(type)) throw new InvalidOperationException("two handlers for " + type);
                _map.Add(type, (ps[1].ParameterType, m));
            }
        }

        public IEnumerable<Packet.Type> Handled => _map.Keys;

        /// <summary>Handles one packet from a client.</summary>
        public void Dispatch(Session s, Packet packet)
        {
            lock (S.Lock)
            {
                object reply;
                try
                {
                    if (!_map.TryGetValue(packet.type, out var h)) { Unsupported(s, packet, NotSupported); return; }
                    reply = h.method.Invoke(this, new[] { s, Protocol.Get(packet, h.request) });
                }
                catch (Exception e)
                {
                    Exception inner = e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e;
                    GameServer.Log($"{packet.type} #{packet.id} failed: {inner}");
                    Unsupported(s, packet, "server stand-in error: " + inner.Message);
                    return;
                }
                if (reply == null || packet.id <= 0) return;
                if (reply is Packet p) { p.id = packet.id; s.Send(p); }
                else s.Send(Protocol.Make(Protocol.TypeOf(reply.GetType()), packet.id, reply));
            }
        }

        /// <summary>A request nothing handles: its Result (status Failed and <paramref name="message"/>) so the
        /// client's callback runs; a message without a Result type gets an empty packet of its own type.</summary>
        static void Unsupported(Session s, Packet packet, string message)
        {
            GameServer.Log($"{s.Server}: no answer for {packet.type} #{packet.id} ({message})");
            if (packet.id <= 0) return;
            Packet.Type type = Protocol.ResultTypeOf(packet.type) ?? packet.type;
            Type cls = type == packet.type ? null : Protocol.ClassOf(type);
            object result = null;
            if (cls != null)
            {
                result = Activator.CreateInstance(cls);
                cls.GetProperty("status")?.SetValue(result, Status.Failed);
                cls.GetProperty("message")?.SetValue(result, message);
            }
            s.Send(Protocol.Make(type, packet.id, result));
        }

        // Helpers for handlers.
        static T Fail<T>(T result, string message) where T : class
        {
            typeof(T).GetProperty("status")?.SetValue(result, Status.Failed);
            typeof(T).GetProperty("message")?.SetValue(result, message);
            return result;
        }

        /// <summary>Sends a message (id 0) to every open session of a server kind.</summary>
        void Broadcast(ServerKind server, object msg)
        {
            foreach (Session other in S.Sessions.ToArray())
                if (other.Server == server) other.Push(msg);
        }
    }
}
