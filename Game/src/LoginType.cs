/// <summary>
/// Integer constants that identify each supported login method.
/// </summary>
public class LoginType
{
	public const int GOOGLE_PLAY = 0;

	public const int FACEBOOK = 1;

	public const int GAME_CENTER = 2;

	public const int GUEST = 3;
}
