using UnityEngine;
using CreativeSpore.RpgMapEditor;

/// <summary>
/// 에셋 번들에서 읽는 자원: 농장 필드의 타일셋
/// </summary>
public class AssetBundleManager
{
	private static AssetBundleManager _instance;

	public AutoTileset tilesetFarm;

	/// <summary>
	/// Created on first Get, with the farm tileset starting as an empty AutoTileset.
	/// </summary>
	public static AssetBundleManager Get()
	{
		if (_instance == null) {
			_instance = new AssetBundleManager();
			_instance.tilesetFarm = ScriptableObject.CreateInstance<AutoTileset>();
		}
		return _instance;
	}
}
