/*
 * Base class for scene behaviours. On Awake it registers itself as the game manager's current
 * scene. It gives subclasses empty lifecycle hooks and helpers that pass sound, the loading
 * display and scene changes on to shared services.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 모든 씬의 기본 클래스
/// </summary>
public class Scene_Base : MonoBehaviour
{
	public virtual void Awake()
	{
		// A subclass that overrides Awake must call base.Awake, or the manager keeps pointing at
		// the previous scene.
		MyGameManager.Get().scene = this;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void LateUpdate()
	{
	}

	public virtual void OnDestroy()
	{
	}

	public virtual void Refresh()
	{
	}

	public virtual void HandleEvent(GameEvent e)
	{
	}

	public virtual Transform GetPopupParent()
	{
		return transform;
	}

	/// <param name="playClick">이동할 때 클릭음을 낼지</param>
	public void GoScene(string sceneName, bool playClick = true)
	{
		if (playClick)
			PlayClick();
		SceneManager.LoadScene(sceneName);
	}

	public void PlayClick()
	{
		PlayFX("fx_click");
	}

	public void PlayFX(string name)
	{
		AudioController.Play(name);
	}

	public void PlayMusic(string name)
	{
		AudioController.PlayMusic(name);
	}

	public void StopMusic()
	{
		AudioController.StopMusic();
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
