/*
 * Ruby-shop popup: Awake binds each cell button to one RUBY_SHOP item in order and picks a random
 * banner. A button press asks for confirmation before sending a BuyItem packet with priceType 1,
 * and a successful reply replaces the local player data.
 */
using System;
using System.Linq;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;
using network;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;
using DG.Tweening;

public class Popup_CoinShop : UIPopup
{
	public delegate bool Callback(int selectedDays);

	Callback _callback;

	public Text txtTitle;

	public Button[] btCells;

	UIPopup _lastPopup;

	public Image imgBanner;

	public override void Awake()
	{
		base.Awake();

		txtTitle.text = LocalizerUtility.L("Popup_CoinShop_Title");

		// Buttons are filled in order from this list, so it needs at least as many items as
		// btCells has entries.
		var items = ResourceManager.Get().items.Values.ToList().FindAll(resItem =>
		{
			return resItem.shopTab == ResourceItem.ShopTab.RUBY_SHOP;
		});

		var idx = 0;
		foreach (var btCell in btCells)
		{
			// idx_ is a fresh copy on each pass, so each listener buys its own item rather than
			// the one at the last index reached.
			var idx_ = idx++;

			btCell.Get<Text>("Name").text = items[idx_].name;
			btCell.Get<Text>("Price").text = items[idx_].prices[0].priceText;
			btCell.Get<Button>().onClick.AddListener(() =>
			{
				BuyItem(items[idx_]);
			});
		}

		// banner
		if (ResourceManager.Get().coinShopBanners.Count > 0)
		{
			imgBanner.SetActive(true);

			// Range with int bounds excludes the upper bound, so the index always falls inside the
			// banner list.
			var idx_ = UnityEngine.Random.Range(0, ResourceManager.Get().coinShopBanners.Count);
			imgBanner.sprite = ResourceManager.Get().coinShopBanners[idx_];
		}
		else
		{
			imgBanner.SetActive(false);
		}
	}

	public void BuyItem(ResourceItem resItem)
	{
		MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, string.Format(LocalizerUtility.L("Scene_Shop_BuyItem"), resItem.name), result =>
		{
			if (result == 0)
				return;

			MyGameManager.Get().ShowLoading();

			WorldClient.Get().SendPacket(Packet.Type.BuyItem, new BuyItem() { itemID = resItem.id, priceType = 1 }, HandleBuyItemResult);
		});
	}

	void HandleBuyItemResult(Packet p)
	{
		// Loading is hidden first so it also goes away on a null packet; Refresh runs whether or
		// not the purchase succeeded.
		MyGameManager.Get().HideLoading();

		if (p == null)
			return;

		var r = Utility.Get<BuyItemResult>(p);

		MyGameManager.Get().HandleCommonStatus(r.status, r.message);

		if (StatusCode.IsSuccess(r.status))
		{
			if (_lastPopup)
			{
				_lastPopup.Hide();
				_lastPopup = null;
			}

			MyGameManager.Get().myPlayer.tplayer = r.player;
		}

		Refresh();
	}
}
