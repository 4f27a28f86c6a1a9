/*
 * Prompts for one line of text and hands it, trimmed, to a caller callback that decides whether
 * the popup closes. OnOK rejects empty text unless allowEmpty is set and rejects text containing
 * bad words with an alert. Callers can set the title, description, character limit, OK label and
 * placeholder, and prefill the text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Popup_Input : UIPopup
{
	public delegate bool Callback(string text);
	Callback _callback;
	public Text txtTitle;
	public Text txtDesc;
	public InputField input;
	public Text txtBtOkay;
	public Text txtPlaceholder;
	public bool allowEmpty = false;

	public string okText
	{
		get { return txtBtOkay.text; }
		set
		{
			// Any UITranslator on the label is disabled before the caller's text is written.
			UITranslator translator = Utility.Get<UITranslator>(txtBtOkay);
			if (translator)
				translator.enabled = false;
			txtBtOkay.text = value;
		}
	}

	public string text
	{
		get { return input.text; }
		set
		{
			input.text = value;
		}
	}

	public string placeholder
	{
		get { return txtPlaceholder.text; }
		set
		{
			txtPlaceholder.text = value;
		}
	}

	public void Initialize(string title, Callback callback, int characterLimit = 128, string desc = "")
	{
		txtTitle.text = title;
		txtDesc.text = desc;
		// The description line is hidden when desc is empty.
		Utility.SetActive(txtDesc, !string.IsNullOrEmpty(desc));
		_callback = callback;
		input.characterLimit = characterLimit;
	}

	public override void Start()
	{
		base.Start();

		input.ActivateInputField();
	}

	public override void OnOK()
	{
		PlayClick();

		string normalized = input.text.Trim();
		if (!allowEmpty && string.IsNullOrEmpty(normalized))
			return;

		if (BadWordFilter.ContainsBadWord(normalized))
		{
			MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("AlertContainsBadWord"));
			return;
		}

		if (_callback != null)
		{
			// The callback returns true to close; false keeps the popup open, as the guestbook
			// introduction edit does while it waits for the server. A null callback always closes.
			if (_callback(normalized))
				Hide();
		}
		else
			Hide();
	}
}
