using UnityEngine;

/// <summary>
/// 화면의 방향 패드: 방향키나 패드 위의 터치로 방향을 정한다. Scene_Game.LateUpdate 가 DOUpdate 를 부른다.
/// </summary>
public class DpadController : MonoBehaviour
{
	private Vector2 _direction;

	/// <summary>
	/// 상하좌우 중 하나 (또는 0)
	/// </summary>
	public Vector2 quadDirection
	{
		get { return _direction; }
	}

	public void DOUpdate()
	{
		Vector2 d = Vector2.zero;
		// Opposite keys cancel, so holding left and right gives 0 on x.
		if (Input.GetKey(KeyCode.LeftArrow)) d.x -= 1f;
		if (Input.GetKey(KeyCode.RightArrow)) d.x += 1f;
		if (Input.GetKey(KeyCode.UpArrow)) d.y += 1f;
		if (Input.GetKey(KeyCode.DownArrow)) d.y -= 1f;

		RectTransform rt = transform as RectTransform;
		// A touch counts only when no key is held. With a null camera, as on a screen-space
		// overlay canvas, the direction runs from the pad's pivot to the touch.
		if (d == Vector2.zero && Input.GetMouseButton(0) && rt != null && RectTransformUtility.RectangleContainsScreenPoint(rt, Input.mousePosition, null)) {
			d = (Vector2)Input.mousePosition - (Vector2)rt.position;
		}

		// Only the larger axis is kept, and ties go to x. For example, (30, 40) becomes (0, 1).
		if (Mathf.Abs(d.x) >= Mathf.Abs(d.y))
			d.y = 0f;
		else
			d.x = 0f;
		_direction = d.normalized;
	}
}
