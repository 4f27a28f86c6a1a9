/// <summary>
/// Values of GameEvent.type. Each must stay distinct so listeners can tell events apart.
/// </summary>
public class GameEventType
{
	/// <summary>
	/// args[0] = 받은 Packet
	/// </summary>
	public const int SOCKET_GOT_PACKET     = 1;
	public const int MY_PLAYER_UPDATED     = 2;
	public const int MY_ROOM_UPDATED       = 3;
	public const int MY_ROOM_STATE_CHANGED = 4;
	public const int MY_CHATS_UPDATED      = 5;
	/// <summary>
	/// args[0] = signedData, args[1] = signature
	/// </summary>
	public const int PURCHASE_COMPLETED    = 6;
}
