// Billing and platform stand-ins: the store, the purchase (billing), the photo picker, sharing, the
// offerwall and the promotion banners of the mobile platform are not here. A purchase never completes
// (answers unpaid, so nothing is paid and nothing is given), the picker answers "no image", the rest only logs.
using System;
using UnityEngine;

/// <summary>
/// 플랫폼 기능 (스토어, 결제, 사진 고르기, 공유, 오퍼월, 프로모션)
/// </summary>
public class PlatformManager
{
	/// <summary>
	/// Also forms the store link in GetMarketURL, so changing it changes that link.
	/// </summary>
	public const string PACKAGE_NAME = "com.example.game";

	private static PlatformManager _instance;

	/// <summary>
	/// Created on the first call; every later call returns that same instance.
	/// </summary>
	public static PlatformManager Get()
	{
		if (_instance == null)
			_instance = new PlatformManager();
		return _instance;
	}

	/// <summary>
	/// 그 자리(place)의 프로모션 배너를 보인다 (대역: 보이지 않는다)
	/// </summary>
	public void ShowPromotion(string place)
	{
		Debug.Log("[PlatformManager] ShowPromotion " + place + " (stand-in: none)");
	}

	public static string GetMarketURL()
	{
		return "https://play.google.com/store/apps/details?id=" + PACKAGE_NAME;
	}

	/// <summary>
	/// 사진을 골라 width x height 스프라이트로 돌려준다 (대역: 고른 사진 없음 = null)
	/// </summary>
	public static void PickImage(int width, int height, Action<Sprite> callback)
	{
		// Callers must accept a null sprite, since this always answers with null when a callback
		// is given.
		Debug.Log("[PlatformManager] PickImage " + width + "x" + height + " (stand-in: no image)");
		if (callback != null)
			callback(null);
	}

	/// <summary>
	/// 스토어 결제를 요청한다. 결제가 끝나면 GameEventType.PURCHASE_COMPLETED 가 온다
	/// (대역: 결제되지 않으므로 오지 않는다)
	/// </summary>
	public static void RequestPurchase(string marketID)
	{
		// Nothing is charged and PURCHASE_COMPLETED never follows, so code waiting on it stays
		// waiting.
		Debug.Log("[PlatformManager] RequestPurchase " + marketID + " (stand-in: unpaid)");
	}

	public static void SharePhoto(string name, string desc, string path)
	{
		Debug.Log("[PlatformManager] SharePhoto " + name + " " + path + " (stand-in: not shared)");
	}

	public static void ShowOfferwall()
	{
		Debug.Log("[PlatformManager] ShowOfferwall (stand-in: none)");
	}
}
