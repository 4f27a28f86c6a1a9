/// <summary>
/// Room state as the integer in TRoom.state, which Room casts to this enum.
/// </summary>
public enum RoomState
{
	WAITING = 0,
	PLAYING = 1,
}
