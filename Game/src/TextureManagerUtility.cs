using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 웹 주소의 그림을 받아 UI Image 에 넣는다. 받는 동안과 실패하면 기본 그림을 보인다.
/// </summary>
public static class TextureManagerUtility
{
	/// <summary>코루틴을 돌릴 숨은 오브젝트</summary>
	private class Loader : MonoBehaviour
	{
	}

	/// <summary>
	/// Created on first use and kept across scene loads, so running downloads are not stopped by a
	/// scene change.
	/// </summary>
	private static Loader _loader;
	private static readonly Dictionary<string, Sprite> _cache = new Dictionary<string, Sprite>();
	/// <summary>각 Image 가 마지막으로 요청한 주소: 늦게 끝난 이전 요청은 그림을 바꾸지 않는다</summary>
	private static readonly Dictionary<Image, string> _wanted = new Dictionary<Image, string>();

	/// <param name="useCache">한 번 받은 그림을 다시 쓴다</param>
	/// <param name="setNativeSize">받은 그림의 크기로 Image 크기를 맞춘다</param>
	/// <param name="defaultSprite">받는 동안과 실패했을 때의 그림 (null 이면 그대로 둔다)</param>
	public static void LoadImage(Image image, string url, bool useCache, bool setNativeSize, Sprite defaultSprite)
	{
		if (image == null || string.IsNullOrEmpty(url))
			return;
		// Recorded before the cache check, so an earlier slower download cannot replace the cached
		// picture.
		_wanted[image] = url;

		Sprite cached;
		// A destroyed Sprite compares equal to null in Unity, so it is downloaded again.
		if (useCache && _cache.TryGetValue(url, out cached) && cached != null) {
			SetSprite(image, cached, setNativeSize);
			return;
		}
		if (defaultSprite != null)
			image.sprite = defaultSprite;

		if (_loader == null) {
			GameObject go = new GameObject("TextureManagerUtility");
			Object.DontDestroyOnLoad(go);
			_loader = go.AddComponent<Loader>();
		}
		_loader.StartCoroutine(_Load(image, url, useCache, setNativeSize, defaultSprite));
	}

	static IEnumerator _Load(Image image, string url, bool useCache, bool setNativeSize, Sprite defaultSprite)
	{
		using WWW www = new WWW(url);
		yield return www;

		// The result is dropped if the Image was destroyed or has since asked for another address.
		if (image == null || _wanted[image] != url)
			yield break;

		// A download error or a zero-size texture falls back to defaultSprite.
		Texture2D tex = string.IsNullOrEmpty(www.error) ? www.texture : null;
		if (tex == null || tex.width <= 0 || tex.height <= 0) {
			if (defaultSprite != null)
				image.sprite = defaultSprite;
			yield break;
		}

		// The sprite covers the whole texture, with the pivot in the centre.
		Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
		if (useCache)
			_cache[url] = sprite;
		SetSprite(image, sprite, setNativeSize);
	}

	static void SetSprite(Image image, Sprite sprite, bool setNativeSize)
	{
		image.sprite = sprite;
		if (setNativeSize)
			image.SetNativeSize();
	}
}
