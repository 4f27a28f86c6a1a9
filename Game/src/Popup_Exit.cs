/*
 * Asks whether to quit; OK and Cancel both hide the popup and then report 1 or 0 to the callback
 * passed to Initialize.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 게임을 끝낼지 묻는다. 결과 1 = 끝낸다, 0 = 취소
/// </summary>
public class Popup_Exit : UIPopup
{
	public Text txtText;

	private Action<int> _callback;

	public void Initialize(string text, Action<int> callback)
	{
		txtText.text = text;
		_callback    = callback;
	}

	public override void OnOK()
	{
		Close(1);
	}

	public override void OnCancel()
	{
		Close(0);
	}

	void Close(int result)
	{
		PlayClick();
		Hide();
		if (_callback != null)
			_callback(result);
	}
}
