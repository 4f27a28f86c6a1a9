using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ResourceSprite 의 이름 붙은 동작(action)을 SpriteRenderer 나 UI Image 에 재생한다.
/// 프레임은 동작의 frameTime 마다 넘어간다.
/// </summary>
public class AnimatedSprite : MonoBehaviour
{
	/// <summary>
	/// Set in the inspector or found in Awake or Play; when both are set, both get the same frame.
	/// </summary>
	public SpriteRenderer renderer;
	public Image uiImage;

	private ResourceSprite _resSprite;
	private ResourceSprite.Action _action;
	private string _actionName;
	/// <summary>
	/// -1 loops forever. Only a positive value stops on the last frame.
	/// </summary>
	private int _loops = -1;
	private float _timer;
	private Color _color = Color.white;

	public ResourceSprite resSprite
	{
		get { return _resSprite; }
		set
		{
			// Clearing the action stops Update until Play picks an action from the new sprite.
			_resSprite = value;
			_action    = null;
		}
	}

	/// <summary>
	/// 재생 중인 동작의 이름
	/// </summary>
	public new string name
	{
		get { return _actionName; }
	}

	/// <summary>
	/// 동작 한 번의 길이 (초)
	/// </summary>
	public float animationLength
	{
		get { return _action != null ? _action.length : 0f; }
	}

	public Color color
	{
		get { return _color; }
		set
		{
			_color = value;
			if (renderer != null)
				renderer.color = value;
			if (uiImage != null)
				uiImage.color = value;
		}
	}

	public void Awake()
	{
		FindTargets();
	}

	void FindTargets()
	{
		if (renderer != null || uiImage != null)
			return;
		uiImage = GetComponent<Image>();
		if (uiImage == null)
			renderer = GetComponent<SpriteRenderer>();
	}

	/// <param name="loops">-1 = 계속 반복, n = n 번 재생하고 마지막 프레임에 멈춘다</param>
	public void Play(string action, int loops = -1)
	{
		FindTargets();
		_actionName = action;
		_loops      = loops;
		_timer      = 0f;
		_action     = _resSprite != null ? _resSprite.GetAction(action) : null;
		ShowFrame(0);
	}

	/// <summary>
	/// 첫 프레임부터 다시 재생한다
	/// </summary>
	public void Reset()
	{
		_timer = 0f;
		ShowFrame(0);
	}

	public void Update()
	{
		if (_action == null || _action.shots.Length == 0)
			return;
		_timer += Time.deltaTime;
		int frames = _action.shots.Length;
		// A frameTime of 0 or less holds the first frame.
		int frame  = _action.frameTime > 0f ? (int)(_timer / _action.frameTime) : 0;
		// With 4 frames, 2 loops and frameTime 0.1, after 0.8 s the frame index is 8, so it stays
		// on frame 3.
		if (_loops > 0 && frame >= frames * _loops)
			frame = frames - 1;
		ShowFrame(frame % frames);
	}

	void ShowFrame(int frame)
	{
		// Out-of-range frames are ignored, so an action with no shots shows nothing.
		if (_action == null || frame >= _action.shots.Length)
			return;
		Sprite sprite = _action.shots[frame];
		if (renderer != null)
			renderer.sprite = sprite;
		if (uiImage != null)
			uiImage.sprite = sprite;
	}
}
