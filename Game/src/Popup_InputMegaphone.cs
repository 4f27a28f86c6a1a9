/*
 * Collects megaphone text and lets the player choose the normal or special version. Trimmed,
 * non-empty text that passes the bad word filter goes to the callback; the normal version uses
 * white, and the special version first opens a colour picker and passes the chosen colour. This
 * popup hides itself in both cases, even while the colour picker is still open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Popup_InputMegaphone : UIPopup
{
	/// <summary>
	/// The callback's return value is ignored by this popup.
	/// </summary>
	public delegate bool Callback(string text, bool isSpecial, Color32 color);
	Callback _callback;
	public Text txtTitle;
	public InputField input;
	public Text txtNormal;
	public Text txtSpecial;
	public Text txtDesc;
	public Text txtPlaceholder;
	
	public string text
	{
		get { return input.text; }
		set
		{
			input.text = value;
		}
	}
	
	public void Initialize(Callback callback, int characterLimit = 128)
	{
		txtTitle.text = LocalizerUtility.L("MegaphoneTitle");
		txtNormal.text = LocalizerUtility.L("MegaphoneNormalPrice");
		txtSpecial.text = LocalizerUtility.L("MegaphoneSpecialPrice");
		txtDesc.text = LocalizerUtility.L("MegaphoneDesc");
		_callback = callback;
		input.characterLimit = characterLimit;

		input.ActivateInputField();
	}

	public void OnBuyMegaphone(bool isSpecial)
	{
		PlayClick();


		string normalized = input.text.Trim();
		if (string.IsNullOrEmpty(normalized))
			return;

		if (BadWordFilter.ContainsBadWord(normalized))
		{
			MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("AlertContainsBadWord"));
			return;
		}

		if(isSpecial)
		{
			var popup = MyGameManager.Get().ShowPopup("Popup_ColorInput") as Popup_ColorInput;
			popup.okText = LocalizerUtility.L("MegaphoneSpecialPrice");
			// The colour picker's lambda uses the captured normalized text, because this popup has
			// hidden itself by the time a colour is chosen.
			popup.Initialize(LocalizerUtility.L("Alert_MegaphoneColor"), normalized, (Color32 c) =>
			{
				if (_callback != null)
					_callback(normalized, isSpecial, c);
				popup.Hide();
				// The picker is hidden explicitly before the lambda returns false.
				return false;
			});
		}
		else
		{
			if (_callback != null)
				_callback(normalized, isSpecial, Color.white);
		}
		
		Hide();
	}
}
