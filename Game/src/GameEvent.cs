/// <summary>
/// An event code from GameEventType with its arguments, built by Get.
/// </summary>
public class GameEvent
{
	public int type;
	public object[] args;

	public static GameEvent Get(int type, params object[] args)
	{
		return new GameEvent { type = type, args = args };
	}
}
