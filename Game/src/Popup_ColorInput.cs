/*
 * Color picker popup: the current color comes from a valid hex code typed in inputColor if there
 * is one, otherwise from the palette entry at _selected, and each change re-tints the preview
 * text. OK passes that color to the callback and hides the popup only when the callback returns
 * true or there is no callback.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 색 고르기. 미리보기 글에 고른 색을 입혀 보이고, 확인하면 콜백에 색을 넘긴다.
/// 색은 팔레트(OnColor(n), OnNextColor, OnPrevColor)나 inputColor 에 쓴 RRGGBB 로 고른다.
/// </summary>
public class Popup_ColorInput : UIPopup
{
	/// <returns>true 면 팝업을 닫는다</returns>
	public delegate bool Callback(Color32 color);

	public Text txtTitle;
	public Text txtPreview;
	public Text txtBtOkay;
	public InputField inputColor;

	public Color32[] palette = {
		new Color32(255, 255, 255, 255), new Color32(255, 82, 82, 255), new Color32(255, 160, 40, 255),
		new Color32(255, 230, 60, 255), new Color32(110, 220, 80, 255), new Color32(60, 200, 200, 255),
		new Color32(70, 140, 255, 255), new Color32(170, 100, 255, 255), new Color32(255, 120, 200, 255),
		new Color32(150, 150, 150, 255),
	};

	private Callback _callback;
	private int _selected;

	public string okText
	{
		get { return txtBtOkay.text; }
		set
		{
			// The label's UITranslator, if present, is disabled before the custom text is written.
			UITranslator translator = Utility.Get<UITranslator>(txtBtOkay);
			if (translator)
				translator.enabled = false;
			txtBtOkay.text = value;
		}
	}

	public Color32 color
	{
		get
		{
			Color32 c;
			// Typed text takes precedence; empty or invalid text falls back to the palette entry.
			if (inputColor != null && TryParse(inputColor.text, out c))
				return c;
			return palette[_selected];
		}
	}

	public void Initialize(string title, string text, Callback callback)
	{
		txtTitle.text   = title;
		txtPreview.text = text;
		_callback       = callback;
		ShowColor();
	}

	public void OnColor(int index)
	{
		PlayClick();
		// Clamp keeps the index inside the palette, and clearing the text makes the palette choice
		// the effective color.
		_selected = Mathf.Clamp(index, 0, palette.Length - 1);
		if (inputColor != null)
			inputColor.text = string.Empty;
		ShowColor();
	}

	public void OnNextColor()
	{
		OnColor((_selected + 1) % palette.Length);
	}

	public void OnPrevColor()
	{
		// Adding palette.Length before the modulo keeps it non-negative: with 10 colors and
		// _selected 0, (0+10-1)%10 = 9 wraps to the last color.
		OnColor((_selected + palette.Length - 1) % palette.Length);
	}

	/// <summary>
	/// inputColor 가 바뀌었을 때
	/// </summary>
	public void OnColorTextChanged()
	{
		ShowColor();
	}

	void ShowColor()
	{
		txtPreview.color = color;
	}

	public override void OnOK()
	{
		PlayClick();
		ShowColor();
		if (_callback == null || _callback(color))
			Hide();
	}

	static bool TryParse(string text, out Color32 c)
	{
		c = new Color32(255, 255, 255, 255);
		uint rgb;
		if (string.IsNullOrEmpty(text))
			return false;
		// Surrounding spaces and all leading '#' are removed, e.g. " #FF8000 " becomes "FF8000",
		// parsed as 0xFF8000.
		text = text.Trim().TrimStart('#');
		if (text.Length != 6 || !uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
			return false;
		// The shifts and byte casts take the high, middle and low bytes, so 0xFF8000 gives
		// (255,128,0); alpha is always 255 and cannot be typed.
		c = new Color32((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb, 255);
		return true;
	}
}
