/// <summary>
/// 방 모드 (TRoom.mode, 문자열은 Mode_{n})
/// </summary>
public class RoomMode
{
	/// <summary>
	/// These values match TRoom.mode and are copied into Room.mode; each one is a plain int
	/// constant, not an enum.
	/// </summary>
	public const int PLAY        = 0;
	public const int WATCH       = 1;
	public const int SANDBOX     = 2;
	public const int BAN         = 3;
	public const int EDITOR      = 4;
	public const int HIDE_AND_SEEK = 5;
	public const int LADDER      = 6;
	public const int HIT_AND_RUN = 7;
	public const int PACMAN      = 8;
}
