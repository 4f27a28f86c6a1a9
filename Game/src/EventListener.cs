/// <summary>
/// Receives game events that MyGameManager.DispatchEvent forwards to registered listeners.
/// </summary>
public interface EventListener
{
	void HandleEvent(GameEvent e);
}
