/// <summary>
/// 타일 좌표
/// </summary>
public struct IntVector2
{
	public int x;
	public int y;

	public IntVector2(int x, int y)
	{
		this.x = x;
		this.y = y;
	}

	/// <summary>
	/// Prints as "(x, y)"; for example, x 3 and y -1 give "(3, -1)".
	/// </summary>
	public override string ToString()
	{
		return string.Format("({0}, {1})", x, y);
	}
}
