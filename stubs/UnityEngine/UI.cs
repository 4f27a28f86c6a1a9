// Part of the headless stand-in for Unity: UnityEngine.UI as data with events (Text, Image, Button, Toggle, InputField, ...); nothing is laid out or drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI;

public abstract class Graphic : UIBehaviour
{
	public virtual Color color { get; set; } = Color.white;
	public virtual bool raycastTarget { get; set; } = true;
	public virtual Material material { get; set; }
	public RectTransform rectTransform => transform as RectTransform;
	public Canvas canvas => GetComponentInParent<Canvas>();
	public virtual void SetNativeSize() { }
}
public abstract class MaskableGraphic : Graphic { }

public class Text : MaskableGraphic
{
	string t = "";
	public virtual string text { get => t; set => t = value ?? ""; }
	public Font font { get; set; }
	public int fontSize { get; set; } = 14;
	public FontStyle fontStyle { get; set; }
	public TextAnchor alignment { get; set; }
	public float lineSpacing { get; set; } = 1f;
	public bool supportRichText { get; set; } = true;
	public bool resizeTextForBestFit { get; set; }
	public HorizontalWrapMode horizontalOverflow { get; set; }
	public VerticalWrapMode verticalOverflow { get; set; }
	public float pixelsPerUnit => canvas != null ? canvas.scaleFactor : 1f;
	public TextGenerator cachedTextGenerator { get; } = new TextGenerator();
	public TextGenerationSettings GetGenerationSettings(Vector2 extents) => new TextGenerationSettings
	{
		font = font, fontSize = fontSize, lineSpacing = lineSpacing, richText = supportRichText, scaleFactor = pixelsPerUnit,
		textAnchor = alignment, horizontalOverflow = horizontalOverflow, verticalOverflow = verticalOverflow, generationExtents = extents
	};
	public virtual float preferredWidth => cachedTextGenerator.GetPreferredWidth(text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit;
	public virtual float preferredHeight => cachedTextGenerator.GetPreferredHeight(text, GetGenerationSettings(new Vector2(rectTransform.rect.width, 0f))) / pixelsPerUnit;
}

public class Image : MaskableGraphic
{
	public enum Type { Simple, Sliced, Tiled, Filled }
	public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
	float fill = 1f;
	public Sprite sprite { get; set; }
	public Type type { get; set; }
	public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
	public bool preserveAspect { get; set; }
	public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
	/// <summary>
	/// Only sizeDelta is set, to the sprite's pixel size; Unity also makes anchorMax equal to
	/// anchorMin and divides the size by the image's pixels per unit.
	/// </summary>
	public override void SetNativeSize() { if (sprite != null) rectTransform.sizeDelta = sprite.rect.size; }
}

public class RawImage : MaskableGraphic
{
	public Texture texture { get; set; }
	public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
}

public class Selectable : UIBehaviour
{
	public bool interactable { get; set; } = true;
	public Graphic targetGraphic { get; set; }
	public Image image { get => targetGraphic as Image; set => targetGraphic = value; }
	// interactable, and no enclosing CanvasGroup forbids it
	public virtual bool IsInteractable()
	{
		for (var t = transform; interactable && t != null; t = t.parent)
			if (t.gameObject.Find<CanvasGroup>() is CanvasGroup g && g.en) { if (!g.interactable) return false; if (g.ignoreParentGroups) break; }
		return interactable;
	}
}

public class Button : Selectable
{
	public class ButtonClickedEvent : UnityEvent { }
	public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
}

public class Toggle : Selectable
{
	public class ToggleEvent : UnityEvent<bool> { }
	bool on;
	public ToggleEvent onValueChanged = new ToggleEvent();
	public Graphic graphic;
	/// <summary>
	/// Only onValueChanged fires here; Unity also shows or hides graphic and tells the toggle's
	/// group about the change.
	/// </summary>
	public bool isOn { get => on; set { if (on == value) return; on = value; onValueChanged.Invoke(on); } }
}

public class InputField : Selectable
{
	public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
	public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
	public class OnChangeEvent : UnityEvent<string> { }
	public class SubmitEvent : UnityEvent<string> { }
	string t = "";
	Text tc;
	public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
	public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
	public int characterLimit { get; set; }
	public LineType lineType { get; set; }
	public ContentType contentType { get; set; }
	public Graphic placeholder { get; set; }
	// a placeholder's text component is its child "Text"
	public Text textComponent { get => tc ? tc : gameObject.ph ? tc = transform.Find("Text").gameObject.GetComponent<Text>() : null; set => tc = value; }
	public bool isFocused { get; private set; }
	// as Unity: a single line loses its newlines, the limit cuts, a change fires onValueChanged
	public virtual string text
	{
		get => t;
		// The contentType is not applied and no label is updated here, while Unity filters the
		// characters by content type and refreshes the shown text.
		set
		{
			var v = (value ?? "").Replace("\0", "");
			if (lineType == LineType.SingleLine) v = v.Replace("\n", "").Replace("\t", "");
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			if (v == t) return;
			t = v;
			onValueChanged.Invoke(t);
		}
	}
	public void ActivateInputField() => isFocused = IsActive() && IsInteractable();
	public void DeactivateInputField() => isFocused = false;
}

public class Slider : Selectable
{
	public class SliderEvent : UnityEvent<float> { }
	float v;
	public SliderEvent onValueChanged { get; set; } = new SliderEvent();
	public float minValue { get; set; }
	public float maxValue { get; set; } = 1f;
	public bool wholeNumbers { get; set; }
	public float value
	{
		get => v;
		set
		{
			var x = Mathf.Clamp(value, Mathf.Min(minValue, maxValue), Mathf.Max(minValue, maxValue));
			if (wholeNumbers) x = Mathf.Round(x);
			if (x != v) onValueChanged.Invoke(v = x);
		}
	}
}

public class Scrollbar : Selectable
{
	public class ScrollEvent : UnityEvent<float> { }
	float v;
	public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
	public float size { get; set; } = 0.2f;
	public float value { get => v; set { var x = Mathf.Clamp01(value); if (x != v) onValueChanged.Invoke(v = x); } }
}

public class ScrollRect : UIBehaviour
{
	public class ScrollRectEvent : UnityEvent<Vector2> { }
	RectTransform ct;
	Vector2 pos = new Vector2(0f, 1f);
	public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
	// a placeholder's content is its child "Viewport/Content"
	public RectTransform content { get => ct ? ct : gameObject.ph ? ct = (RectTransform)transform.Find("Viewport/Content") : null; set => ct = value; }
	public bool horizontal { get; set; } = true;
	public bool vertical { get; set; } = true;
	public Vector2 velocity { get; set; }
	/// <summary>
	/// The value is only stored, and content is never moved; Unity derives it from the content's
	/// position within the viewport and moves the content when it is set.
	/// </summary>
	public Vector2 normalizedPosition { get => pos; set { if (value != pos) onValueChanged.Invoke(pos = value); } }
	public float horizontalNormalizedPosition { get => pos.x; set => normalizedPosition = new Vector2(value, pos.y); }
	public float verticalNormalizedPosition { get => pos.y; set => normalizedPosition = new Vector2(pos.x, value); }
	public void StopMovement() => velocity = Vector2.zero;
}

public class Dropdown : Selectable
{
	public class OptionData { public OptionData() { } public OptionData(string text) => this.text = text; public string text { get; set; } public Sprite image { get; set; } }
	public class DropdownEvent : UnityEvent<int> { }
	int v;
	public List<OptionData> options { get; set; } = new List<OptionData>();
	public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
	public Text captionText { get; set; }
	public int value { get => v; set { var x = Mathf.Clamp(value, 0, Mathf.Max(0, options.Count - 1)); if (x == v) return; v = x; RefreshShownValue(); onValueChanged.Invoke(v); } }
	public void RefreshShownValue() { if (captionText != null) captionText.text = v < options.Count ? options[v].text : ""; }
	/// <summary>
	/// Unlike in Unity, adding or clearing options does not call RefreshShownValue, so captionText
	/// keeps its old text.
	/// </summary>
	public void AddOptions(List<string> list) => options.AddRange(list.Select(s => new OptionData(s)));
	public void AddOptions(List<OptionData> list) => options.AddRange(list);
	public void ClearOptions() { options.Clear(); v = 0; }
}

public class LayoutElement : UIBehaviour
{
	public virtual bool ignoreLayout { get; set; }
	public virtual float minWidth { get; set; } = -1;
	public virtual float minHeight { get; set; } = -1;
	public virtual float preferredWidth { get; set; } = -1;
	public virtual float preferredHeight { get; set; } = -1;
	public virtual float flexibleWidth { get; set; } = -1;
	public virtual float flexibleHeight { get; set; } = -1;
}
public abstract class LayoutGroup : UIBehaviour
{
	public RectOffset padding { get; set; } = new RectOffset();
	public TextAnchor childAlignment { get; set; }
}
public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
{
	public float spacing { get; set; }
	public bool childForceExpandWidth { get; set; } = true;
	public bool childForceExpandHeight { get; set; } = true;
}
public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
public class GridLayoutGroup : LayoutGroup
{
	public Vector2 cellSize { get; set; } = new Vector2(100, 100);
	public Vector2 spacing { get; set; }
}
public class ContentSizeFitter : UIBehaviour
{
	public enum FitMode { Unconstrained, MinSize, PreferredSize }
	public FitMode horizontalFit { get; set; }
	public FitMode verticalFit { get; set; }
}
/// <summary>
/// Empty body: nothing is laid out, whereas Unity recalculates the layout under the given root at
/// once.
/// </summary>
public static class LayoutRebuilder { public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { } }
public class Shadow : UIBehaviour
{
	public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
	public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
}
public class Outline : Shadow { }
public class GraphicRaycaster : BaseRaycaster { }
