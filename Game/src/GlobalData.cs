using UnityEngine;

/// <summary>
/// 여러 곳에서 같이 쓰는 그림
/// </summary>
public class GlobalData
{
	private static GlobalData _instance;

	/// <summary>이름표 아이템이 없을 때의 이름표</summary>
	public Sprite defaultNameTag;

	public static GlobalData Get()
	{
		// Loads once. defaultNameTag stays null when the resource is missing.
		if (_instance == null) {
			_instance = new GlobalData();
			_instance.defaultNameTag = Resources.Load<Sprite>("UI/DefaultNameTag");
		}
		return _instance;
	}
}
