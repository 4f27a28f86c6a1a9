/// <summary>
/// 필드의 타일 층 (TFieldData.layers 의 순서)
/// </summary>
public class TileLayer
{
	/// <summary>
	/// Terrain2DCursor picks the icon's sort order from these values.
	/// </summary>
	public const int BackEvent  = 0;
	public const int Object     = 1;
	public const int FrontEvent = 2;
	public const int Building   = 3;
}
