using UnityEngine;

/// <summary>
/// FollowCamera 가 화면 터치를 우선순위 순으로 전한다. true 를 돌려주면 터치를 가져간다.
/// </summary>
public interface TouchListener
{
	bool OnTouchBegan(int touchID, Vector2 pt);
	bool OnTouchMoved(int touchID, Vector2 pt);
	/// <summary>
	/// Terrain2DCursor follows drags here and returns false from OnTouchMoved.
	/// </summary>
	bool OnTouchRawMoved(int touchID, Vector2 pt);
	bool OnTouchEnded(int touchID, Vector2 pt);
	bool OnTouchClick(int touchID, Vector2 pt);
}
