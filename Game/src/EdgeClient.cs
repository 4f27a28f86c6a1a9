using network;

/// <summary>
/// 엣지 서버 (방, 필드) 연결
/// </summary>
public class EdgeClient : SocketClient
{
	/// <summary>
	/// Created once, when the type is first used.
	/// </summary>
	private static readonly EdgeClient _instance = new EdgeClient();

	public static EdgeClient Get()
	{
		return _instance;
	}

	/// <summary>
	/// 서버 시각 (ms).
	/// </summary>
	public long serverTime
	{
		// This is read from Utility.GetTimeLong on this device.
		get { return Utility.GetTimeLong(); }
	}

	/// <summary>
	/// 설정의 엣지 서버에 붙어 내 플레이어로 들어간다. 서버는 WelcomeField 로 필드와 유닛을 보낸다.
	/// </summary>
	public void Login(long playerID, PacketCallback callback)
	{
		var settings = MyGameManager.Get().settings;
		// Connect comes before SendPacket, so the login goes out on the new connection.
		Connect(settings["edgeHost"].Value, settings["edgePort"].AsInt);
		SendPacket(Packet.Type.LoginEdge, new LoginEdge { playerID = playerID }, callback);
	}
}
