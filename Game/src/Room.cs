/*
 * Holds the client's copy of the current room and keeps it in step with the server packets passed
 * to HandleEvent, dispatching a room event to the game manager after each change. Full room
 * packets replace the whole snapshot and restart the state timer. Player-left and player-updated
 * packets edit the player list in place. A change into or out of PLAYING also shows the in-game
 * guide or the result popup.
 */
using UnityEngine;
using network;

/// <summary>
/// 입장한 방. 엣지 서버가 알리는 방의 변화 (RoomUpdated, RoomStateChanged, PlayerJoined, PlayerLeft,
/// RoomPlayerUpdated) 를 받아 MY_ROOM_UPDATED / MY_ROOM_STATE_CHANGED 로 알린다.
/// </summary>
public class Room
{
	public TRoom troom;
	public int mode;
	private float _updatedAt;

	public Room(TRoom troom)
	{
		this.troom = troom;
		this.mode  = troom.mode;
		_updatedAt = Time.time;
	}

	public bool isPlaying
	{
		get { return troom.state == (int)RoomState.PLAYING; }
	}

	public RoomState state
	{
		get { return (RoomState)troom.state; }
	}

	/// <summary>
	/// 지금 상태의 남은 시간 (초)
	/// </summary>
	public float timer
	{
		// Counts down from the server's stateTimer by the time since the last snapshot and never
		// goes below zero: stateTimer 30 received 12 seconds ago gives 18.
		get { return Mathf.Max(0f, troom.stateTimer - (Time.time - _updatedAt)); }
	}

	public TPlayer myTPlayer
	{
		get { return GetTPlayerByID(MyGameManager.Get().myPlayer.id); }
	}

	public TPlayer GetTPlayerByID(long id)
	{
		return troom.players.Find(x => x.id == id);
	}

	public void HandleEvent(GameEvent e)
	{
		if (e.type != GameEventType.SOCKET_GOT_PACKET)
			return;
		Packet packet = (Packet)e.args[0];
		if (packet.type == Packet.Type.RoomUpdated) {
			Update(packet.Get<RoomUpdated>().room, GameEventType.MY_ROOM_UPDATED);
		} else if (packet.type == Packet.Type.RoomStateChanged) {
			// The old state has to be read before Update replaces troom, or the transition could
			// not be detected.
			bool wasPlaying = isPlaying;
			Update(packet.Get<RoomStateChanged>().room, GameEventType.MY_ROOM_STATE_CHANGED);
			if (isPlaying && !wasPlaying)
				Scene_Game.Get().ShowDayIngameGuide();
			else if (wasPlaying && !isPlaying)
				(MyGameManager.Get().ShowPopup("Popup_GameResult") as Popup_GameResult).Initialize(troom);
		} else if (packet.type == Packet.Type.PlayerJoined) {
			Update(packet.Get<PlayerJoined>().room, GameEventType.MY_ROOM_UPDATED);
		} else if (packet.type == Packet.Type.PlayerLeft) {
			long playerID = packet.Get<PlayerLeft>().playerID;
			troom.players.RemoveAll(x => x.id == playerID);
			MyGameManager.Get().DispatchEvent(GameEvent.Get(GameEventType.MY_ROOM_UPDATED));
		} else if (packet.type == Packet.Type.RoomPlayerUpdated) {
			TPlayer player = packet.Get<RoomPlayerUpdated>().player;
			// An update for a player who is not in the list is dropped, but the room event is
			// still dispatched.
			int index = troom.players.FindIndex(x => x.id == player.id);
			if (index >= 0)
				troom.players[index] = player;
			MyGameManager.Get().DispatchEvent(GameEvent.Get(GameEventType.MY_ROOM_UPDATED));
		}
	}

	void Update(TRoom troom, int eventType)
	{
		this.troom = troom;
		this.mode  = troom.mode;
		_updatedAt = Time.time;
		MyGameManager.Get().DispatchEvent(GameEvent.Get(eventType));
	}
}
