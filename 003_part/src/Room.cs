using network;

/// <summary>
/// 입장한 방
/// </summary>
public class Room
{
	public TRoom troom;
	public int mode;

	public Room(TRoom troom)
	{
		this.troom = troom;
		this.mode  = troom.mode;
	}

	public bool isPlaying
	{
		get { return troom.state == (int)RoomState.PLAYING; }
	}
}
