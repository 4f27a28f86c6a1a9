/*
 * Shows a guide title and text that fades to 0.8 alpha over 0.2 seconds. Ten seconds after the
 * fade completes it hides itself through HideAnimated, and OK hides it earlier.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Popup_IngameGuide : UIPopup
{
	#region Variables
	public Text title;
	public Text text;
	public CanvasGroup canvasGroup;
	bool isHide = false;
	#endregion Variables


	#region Intialize
	/// <summary>
	/// Left empty, so the base Start behaviour does not run for this popup.
	/// </summary>
	public override void Start()
	{
		
	}

	public void Initialize(string title, string text)
	{
		this.title.text = title;
		this.text.text = text;
		canvasGroup.alpha = 0f;
		canvasGroup.DOFade(0.8f, 0.2f).OnComplete(()=>
		{
			Utility.Run(this, () =>
			{
				HideAnimated();
			}, 10f);
		});
	}
	#endregion Initialize


	#region Events
	public override void OnOK()
	{
		PlayClick();
		HideAnimated();
	}

	private void ExecuteTimerSchedule()
	{
		Utility.Run(this, () =>
		{
			HideAnimated();
		}, 10f);
	}

	private void EventFadeCompleted()
	{
		this.Hide();
	}
	#endregion Events
}
