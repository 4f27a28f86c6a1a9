/*
 * Keeps the main camera centred on target after the frame's other updates, with the orthographic
 * size set so one world unit is one screen pixel. It turns the first touch into began, raw-move,
 * move, end and click calls on the listeners, highest priority first, and stops at the first
 * listener that returns true. No touches are read while a popup is open.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 카메라가 target 을 따라간다 (1 픽셀 = 1 월드 단위). 필드의 터치를 우선순위가 높은 TouchListener 부터 전한다.
/// </summary>
public class FollowCamera : MonoBehaviour
{
	private const float CLICK_DISTANCE = 10f;

	public GameObject target;

	private readonly List<KeyValuePair<int, TouchListener>> _listeners = new List<KeyValuePair<int, TouchListener>>();
	private Vector2 _touchStart;
	private bool _touchMoved;

	/// <summary>
	/// 카메라가 보는 월드 영역
	/// </summary>
	public Rect orthoRect
	{
		get
		{
			Camera cam = Camera.main;
			float h = cam.orthographicSize * 2f;
			float w = h * Screen.width / Screen.height;
			Vector3 c = cam.transform.position;
			return new Rect(c.x - w / 2f, c.y - h / 2f, w, h);
		}
	}

	public void Awake()
	{
		Camera.main.orthographicSize = Screen.height / 2f;
	}

	public void AddListener(int priority, TouchListener l)
	{
		_listeners.Add(new KeyValuePair<int, TouchListener>(priority, l));
		// The list is re-sorted on every add, so Dispatch always walks from the highest priority
		// down.
		_listeners.Sort((a, b) => b.Key.CompareTo(a.Key));
	}

	public void RemoveListener(TouchListener l)
	{
		_listeners.RemoveAll(x => x.Value == l);
	}

	public void LateUpdate()
	{
		if (target) {
			Transform cam = Camera.main.transform;
			Vector3 p = target.transform.position;
			cam.position = new Vector3(p.x, p.y, cam.position.z);
		}
	}

	public void Update()
	{
		if (Input.touchCount == 0 || MyGameManager.Get().isPopupOpening)
			return;

		Touch touch = Input.GetTouch(0);
		Vector2 pt = touch.position;
		if (touch.phase == TouchPhase.Began) {
			_touchStart = pt;
			_touchMoved = false;
			Dispatch(l => l.OnTouchBegan(touch.fingerId, pt));
		}
		else if (touch.phase == TouchPhase.Moved) {
			Dispatch(l => l.OnTouchRawMoved(touch.fingerId, pt));
			// Once the finger moves more than CLICK_DISTANCE pixels from where it began, the touch
			// stays a drag, and Ended then sends no click.
			_touchMoved |= Vector2.Distance(_touchStart, pt) > CLICK_DISTANCE;
			if (_touchMoved)
				Dispatch(l => l.OnTouchMoved(touch.fingerId, pt));
		}
		else if (touch.phase == TouchPhase.Ended) {
			Dispatch(l => l.OnTouchEnded(touch.fingerId, pt));
			if (!_touchMoved)
				Dispatch(l => l.OnTouchClick(touch.fingerId, pt));
		}
	}

	void Dispatch(System.Func<TouchListener, bool> send)
	{
		// Iterates over a copy, so a listener can add or remove listeners while it handles a
		// touch.
		foreach (KeyValuePair<int, TouchListener> l in _listeners.ToArray())
			if (send(l.Value))
				return;
	}
}
