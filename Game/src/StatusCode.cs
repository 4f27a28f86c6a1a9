/// <summary>
/// Server status codes, where only SUCCESS, value 0, counts as success.
/// </summary>
public static class StatusCode
{
	public const int SUCCESS = 0;

	public static bool IsSuccess(int status)
	{
		return status == SUCCESS;
	}
}
