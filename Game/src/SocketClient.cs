/*
 * Keeps one TCP connection to the server and exchanges length-prefixed protobuf Packet frames over
 * it. A background thread reads frames into a concurrent queue, and Update drains that queue on
 * the main thread. A reply goes to the callback registered under its request's packet ID, and
 * every other packet is dispatched as a SOCKET_GOT_PACKET event to the game manager and the added
 * listeners. Send failures and read errors mark the connection closed, and Update then answers
 * each pending callback with null.
 */
using UnityEngine;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using network;

public delegate void PacketCallback(Packet packet);

/// <summary>
/// 서버와 주고받는 TCP 연결. 한 프레임 = 길이가 앞에 붙은 Packet 하나.
/// 요청의 응답은 그 요청의 콜백으로, 나머지는 SOCKET_GOT_PACKET 이벤트로 전한다.
/// </summary>
public class SocketClient
{
	private TcpClient _tcp;
	private Stream _stream;
	private long _lastPacketID;
	private readonly Dictionary<long, PacketCallback> _callbacks = new Dictionary<long, PacketCallback>();
	private readonly HashSet<long> _loadings = new HashSet<long>();
	private readonly ConcurrentQueue<Packet> _received = new ConcurrentQueue<Packet>();
	private readonly List<EventListener> _listeners = new List<EventListener>();
	private volatile bool _closed;

	public bool connected
	{
		get { return _tcp != null && !_closed; }
	}

	public void Connect(string host, int port)
	{
		// Any old receive thread exits once _stream no longer matches its own stream, and the
		// queue is emptied so old packets are not delivered on the new connection.
		Close();
		_received.Clear();
		try {
			_tcp    = new TcpClient(host, port);
			_stream = _tcp.GetStream();
			_closed = false;
		}
		catch (SocketException ex) {
			Debug.LogWarning("connect " + host + ":" + port + ": " + ex.Message);
			// On failure _closed stays true from Close, so connected is false and pending
			// callbacks get null on the next Update.
			_tcp    = null;
			return;
		}
		new Thread(Receive) { IsBackground = true }.Start(_stream);
	}

	public void Close()
	{
		_closed = true;
		if (_tcp != null)
			_tcp.Close();
	}

	void Receive(object stream)
	{
		try {
			while (true) {
				Packet packet = (Packet)Utility.serializer.DeserializeWithLengthPrefix((Stream)stream, null, typeof(Packet), PrefixStyle.Base128, 0);
				// A thread left over from an earlier connection stops once _stream has been
				// replaced.
				if (packet == null || stream != _stream)
					break;
				_received.Enqueue(packet);
			}
		}
		catch (Exception ex) {
			if (!_closed)
				Debug.LogWarning("disconnected: " + ex.Message);
		}
		if (stream == _stream)	// 다시 연결했으면 새 연결은 그대로 둔다
			_closed = true;
	}

	public void AddListener(EventListener l)
	{
		if (!_listeners.Contains(l))
			_listeners.Add(l);
	}

	public void RemoveListener(EventListener l)
	{
		_listeners.Remove(l);
	}

	public void SendPacket(Packet.Type type, IExtensible msg, PacketCallback callback = null, bool showLoading = true)
	{
		Packet packet = new Packet { type = type };
		Utility.AppendValue(packet, msg);
		SendPacket(packet, callback, showLoading);
	}

	public void SendPacket(Packet packet)
	{
		SendPacket(packet, null, false);
	}

	void SendPacket(Packet packet, PacketCallback callback, bool showLoading)
	{
		// IDs start at 1 and go up with each send, so 0 never names a request and Update treats
		// such packets as unsolicited.
		packet.id = ++_lastPacketID;
		if (callback != null) {
			_callbacks[packet.id] = callback;
			// The loading display is shown only for requests that have a callback, and Answer
			// hides it once per ID.
			if (showLoading) {
				_loadings.Add(packet.id);
				MyGameManager.Get().ShowLoading();
			}
		}
		try {
			if (!connected)
				throw new IOException("not connected");
			// Locking the stream serialises writes so that two frames cannot interleave.
			lock (_stream)
				Utility.serializer.SerializeWithLengthPrefix(_stream, packet, typeof(Packet), PrefixStyle.Base128, 0);
		}
		catch (Exception ex) {
			Debug.LogWarning("send " + packet.type + ": " + ex.Message);
			_closed = true;
		}
	}

	/// <summary>
	/// 받은 패킷을 메인 스레드에서 처리한다. 끊기면 기다리던 콜백은 null 을 받는다.
	/// </summary>
	public void Update()
	{
		Packet packet;
		while (_received.TryDequeue(out packet)) {
			PacketCallback callback;
			if (packet.id != 0 && _callbacks.TryGetValue(packet.id, out callback)) {
				Answer(packet.id);
				callback(packet);
				continue;
			}
			GameEvent e = GameEvent.Get(GameEventType.SOCKET_GOT_PACKET, packet);
			MyGameManager.Get().DispatchEvent(e);
			foreach (EventListener l in _listeners.ToArray())
				l.HandleEvent(e);
		}
		if (_closed && _callbacks.Count > 0) {
			// The callbacks are copied first because Answer removes entries from the dictionary
			// during the loop.
			foreach (KeyValuePair<long, PacketCallback> p in new List<KeyValuePair<long, PacketCallback>>(_callbacks)) {
				Answer(p.Key);
				p.Value(null);
			}
		}
	}

	void Answer(long id)
	{
		_callbacks.Remove(id);
		if (_loadings.Remove(id))
			MyGameManager.Get().HideLoading();
	}
}
