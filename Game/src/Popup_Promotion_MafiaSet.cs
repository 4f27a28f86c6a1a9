/*
 * Offers one purchase button for the first of two set items whose level range fits the local
 * player, sold through the platform store. Buying, purchase completion and restoring work the same
 * way as in the promotion popup. BuyItem confirms and requests a store purchase,
 * PURCHASE_COMPLETED redeems it, and success closes the popup through OnOK.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using ProtoBuf;
using network;
 
 
public class Popup_Promotion_MafiaSet : UIPopup
{
	private Callback _callback;
 
	public Button btCell;
	public delegate bool Callback(int selectedDays);
 
	private UIPopup _lastPopup;
	private ResourceItem _lastItem;
 
	public override void Awake()
	{
		base.Awake();
 
		MyPlayer me = MyGameManager.Get().myPlayer;
 
		long[] choices  = { 7100, 7101 };
		for(int i = 0; i < choices.Length; i++)
		{
			ResourceItem item   = ResourceManager.Get().GetItemByID(choices[i]);
			// A min or max level of 0 means no limit on that side; for example, with minLevel 10
			// and maxLevel 0, a level 12 player qualifies and a level 5 player moves on to the
			// next item.
			if((item.minLevel > 0 && me.tplayer.@public.level < item.minLevel) || (item.maxLevel > 0 && me.tplayer.@public.level > item.maxLevel)) continue;
 
			Utility.Get<Text>(btCell, "Name").text  = item.name;
			Utility.Get<Image>(btCell, "Icon").sprite  = item.sprite;
			Utility.Get<Text>(btCell, "Price").text = item.GetPriceText();
 
			btCell.onClick.AddListener(() =>
			{
				this.BuyItem(item);
			});
			// The loop stops at the first item that fits, so at most one listener is added; if
			// neither fits, the button keeps its prefab contents and has no listener.
			break;
		}
 
		this.Refresh();
	}
 
	public override void Start()
	{
		base.Start();
		CheckRestorePurchase();
	}
 
	public void BuyItem(ResourceItem resItem)
	{
		this.PlayClick();
		MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, string.Format(LocalizerUtility.L("Scene_Shop_BuyItem"), resItem.name), (int result) =>
		{
			// A result of 0 counts as No; only a real price above 0 starts a store purchase.
			if(result == 0) return;
			_lastItem   = resItem;
 
			if(resItem.realPrice > 0)
			{
				PlatformManager.RequestPurchase(resItem.GetMarketID());
			}
		});
	}
 
	public override void HandleEvent (GameEvent e)
	{
		base.HandleEvent (e);
 
		if(e.type == GameEventType.MY_PLAYER_UPDATED)
		{
			this.Refresh();
		}
		else if(e.type == GameEventType.PURCHASE_COMPLETED)
		{
			// Completions with no item chosen here are ignored; event args 0 and 1 become the
			// signed data and signature.
			if(_lastItem == null) return;
 
			BuyCashItem(_lastItem.id, e.args[0] as string, e.args[1] as string, -1, true);
		}
	}
 
	public void CheckRestorePurchase()
	{
		// Leftover purchase data is resent with its saved receiver id and with recordForFixError
		// false.
		int itemID  = PlayerPrefs.GetInt("LAST_PURCHASED_ITEM_ID", -1);
		if(itemID < 0)	return;
 
		MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("AlertRecoverLastPurchasedItem"), (result) =>
		{
			BuyCashItem(itemID,
				PlayerPrefs.GetString("LAST_PURCHASED_SIGNED_DATA"),
				PlayerPrefs.GetString("LAST_PURCHASED_SIGNATURE"),
				PlayerPrefs.GetInt("LAST_PURCHASED_RECEIVER_ID"),
				false);
		});
	}
 
	private void BuyCashItem(long itemID, string signedData, string signature, long receiverID, bool recordForFixError = false)
	{
		MyGameManager.Get().BuyCashItem(itemID, signedData, signature, receiverID, delegate(BuyItemResult l)
		{
			if(StatusCode.IsSuccess(l.status))
			{
				if(_lastPopup)
				{
					_lastPopup.Hide();
					_lastPopup  = null;
				}
 
				OnOK();
			}
		}, recordForFixError);
	}
}
