/*
 * Sells three fixed promotion items, one per button cell, through the platform store. Awake fills
 * the cells and Refresh greys out those already bought. BuyItem confirms the purchase, remembers
 * the item and starts a store purchase, and the PURCHASE_COMPLETED event then passes the store's
 * signed data to the game manager for redemption. Start also offers to redeem a purchase left in
 * PlayerPrefs, and any successful redemption closes the popup through OnOK.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using ProtoBuf;
using network;
 
 
public class Popup_Promotion : UIPopup
{
	private Callback _callback;
 
	public Text txtTitle;
	public Text txtText;
	public Button[] btCells;
 
	public delegate bool Callback(int selectedDays);
 
	private UIPopup _lastPopup;
	private ResourceItem _lastItem;
 
	public override void Awake()
	{
		base.Awake();
 
		txtTitle.text   = LocalizerUtility.L("Popup_Promotion_Title");
		txtText.text    = LocalizerUtility.L("Popup_Promotion_Text");
 
		// Each cell takes the item at the same index, so cells 0 to 2 pair with promotion1 to
		// promotion3 in Refresh.
		long[] choices  = { 11011, 11012, 11013 };
		for(int i = 0; i < this.btCells.Length; i++)
		{
			ResourceItem item   = ResourceManager.Get().GetItemByID(choices[i]);
 
			Utility.Get<Text>(btCells[i], "Name").text  = item.name;
			// Descriptions store line breaks as a literal backslash-n, which is turned into real
			// newlines here.
			Utility.Get<Text>(btCells[i], "Desc").text  = ((string)item.desc).Replace("\\n", "\n");
			Utility.Get<Text>(btCells[i], "Price").text = item.GetPriceText();
 
			btCells[i].onClick.AddListener(() =>
			{
				this.BuyItem(item);
			});
		}
 
		this.Refresh();
	}
 
	public override void Start()
	{
		base.Start();
		CheckRestorePurchase();
	}
 
	public override void Refresh()
	{
		base.Refresh();
		MyPlayer me = MyGameManager.Get().myPlayer;
 
		// A bought cell is disabled and its price replaced with a grey Purchased label; Refresh
		// never re-enables a cell.
		if(me.tplayer.@private.promotion1)
		{
			btCells[0].interactable = false;
			Utility.Get<Text>(btCells[0], "Price").text = LocalizerUtility.L("Purchased");
			Utility.Get<Text>(btCells[0], "Price").color = Color.gray;
		}
 
		if(me.tplayer.@private.promotion2)
		{
			btCells[1].interactable = false;
			Utility.Get<Text>(btCells[1], "Price").text = LocalizerUtility.L("Purchased");
			Utility.Get<Text>(btCells[1], "Price").color = Color.gray;
		}
 
		if(me.tplayer.@private.promotion3)
		{
			btCells[2].interactable = false;
			Utility.Get<Text>(btCells[2], "Price").text = LocalizerUtility.L("Purchased");
			Utility.Get<Text>(btCells[2], "Price").color = Color.gray;
		}
	}
 
	public void BuyItem(ResourceItem resItem)
	{
		this.PlayClick();
		MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, string.Format(LocalizerUtility.L("Scene_Shop_BuyItem"), resItem.name), (int result) =>
		{
			// A result of 0 counts as No; only items with a real price above 0 start a store
			// purchase, while others are just remembered.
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
			// Completions with no item chosen in this popup are ignored; event args 0 and 1 are
			// passed as signed data and signature, with receiver -1.
			if(_lastItem == null) return;
 
			BuyCashItem(_lastItem.id, e.args[0] as string, e.args[1] as string, -1, true);
		}
	}
 
	public void CheckRestorePurchase()
	{
		// An id saved under LAST_PURCHASED_ITEM_ID marks an earlier purchase to redeem, and -1
		// means none; after the alert, the saved data is resent with recordForFixError false.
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
