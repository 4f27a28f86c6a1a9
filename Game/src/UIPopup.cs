/*
 * Base popup behaviour: a popup can hide itself in Awake, OK and Cancel play a click and then
 * destroy it, and HideAnimated first scales contents to zero over 0.2 seconds.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 모든 팝업의 기본 클래스
/// </summary>
public class UIPopup : MonoBehaviour, EventListener
{
	public GameObject contents;
	/// <summary>
	/// Awake 에서 숨겨 두었다가 MyGameManager.ShowPopup 으로 보인다
	/// </summary>
	public bool hideInAwake = true;

	public virtual void Awake()
	{
		if (hideInAwake)
			gameObject.SetActive(false);
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Refresh()
	{
	}

	public virtual void HandleEvent(GameEvent e)
	{
	}

	public virtual void OnOK()
	{
		PlayClick();
		Hide();
	}

	public virtual void OnCancel()
	{
		PlayClick();
		Hide();
	}

	public void Hide()
	{
		gameObject.SetActive(false);
		// Deactivating first hides the popup at once, because Destroy only takes effect at the end
		// of the frame.
		Destroy(gameObject);
	}

	public void HideAnimated()
	{
		if (contents == null) {
			Hide();
			return;
		}
		contents.transform.DOScale(0f, 0.2f).OnComplete(Hide);
	}

	public void PlayClick()
	{
		AudioController.Play("fx_click");
	}

	public void ShowLoading()
	{
		MyGameManager.Get().ShowLoading();
	}

	public void HideLoading()
	{
		MyGameManager.Get().HideLoading();
	}
}
