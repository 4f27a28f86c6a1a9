/*
 * Modal message popup with either one OK button or a Yes/No pair; every way of closing it hides
 * the popup and then passes 1 or 0 to the callback given to Initialize.
 */
using UnityEngine;
using UnityEngine.UI;

public class Popup_Alert : UIPopup
{
	public class Type
	{
		public const int OK     = 0;
		public const int YES_NO = 1;
	}

	/// <param name="result">1 = 예/확인, 0 = 아니오</param>
	public delegate void Callback(int result);

	public Text txtText;
	public Button btOK;
	public Button btYes;
	public Button btNo;

	private Callback _callback;
	/// <summary>
	/// When false, OnCancel does nothing, so only the buttons can close the popup.
	/// </summary>
	private bool _closable = true;

	public void Initialize(int type, string text, Callback callback, bool closable)
	{
		txtText.text = text;
		_callback    = callback;
		_closable    = closable;
		Utility.SetActive(btOK, type == Type.OK);
		Utility.SetActive(btYes, type == Type.YES_NO);
		Utility.SetActive(btNo, type == Type.YES_NO);
	}

	public override void OnOK()
	{
		Close(1);
	}

	public void OnYes()
	{
		Close(1);
	}

	public void OnNo()
	{
		Close(0);
	}

	public override void OnCancel()
	{
		if (_closable)
			Close(0);
	}

	void Close(int result)
	{
		PlayClick();
		// The popup is hidden before the callback runs.
		Hide();
		if (_callback != null)
			_callback(result);
	}
}
