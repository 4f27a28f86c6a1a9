/// <summary>
/// 월드 서버 (로비, 상점, 클랜) 연결
/// </summary>
public class WorldClient : SocketClient
{
	/// <summary>
	/// Created once when the class is first used. Get always returns this same instance.
	/// </summary>
	private static readonly WorldClient _instance = new WorldClient();

	public static WorldClient Get()
	{
		return _instance;
	}
}
