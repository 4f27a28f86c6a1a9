/*
 * Shows an item and buys it when confirmed, calling the caller's callback with 1 after a
 * successful purchase. On start it also checks PlayerPrefs for a recorded cash purchase and offers
 * to send it to the server again.
 */
using UnityEngine;
using UnityEngine.UI;

using ProtoBuf;

using network;


public class Popup_BuyItem : UIPopup
{
	public delegate void Callback(int result);

	Callback _callback;

	ResourceItem _resItem;
	ResourceItem _lastItem;

	public Text txtName;
	public Text txtDesc;
	public Image imgItem;
	public Button btOK;
	public Text txtOK;

	/// <summary>
	/// Item 34001 takes its price from the MapSize_Price and MapSize_CashPrice tables keyed by
	/// level + 1, so level 2 reads key "3". A missing entry counts as -1, a positive cash price
	/// wins over the game-money price, and with neither the OK button is hidden; all other items
	/// use the item's own price text.
	/// </summary>
	public void Initialize(long itemID, Callback callback, int level = 0)
	{
		_resItem = ResourceManager.Get().GetItemByID(itemID);
		_callback = callback;

		txtName.text = _resItem.name;
		txtDesc.text = _resItem.desc + "\n" + LocalizerUtility.L("Popup_BuyItem_Desc", _resItem.name);
		imgItem.sprite = _resItem.sprite;

		if (itemID == 34001)
		{
			var dMapSizePrice = GameData.Get().GetDict("MapSize_Price");
			var dMapSizeCashPrice = GameData.Get().GetDict("MapSize_CashPrice");

			var price = -1;
			var cashPrice = -1;
			string str = null;
			if (dMapSizePrice.TryGetValue("" + (level + 1), out str))
				price = int.Parse(str);
			if (dMapSizeCashPrice.TryGetValue("" + (level + 1), out str))
				cashPrice = int.Parse(str);

			if (cashPrice > 0)
			{
				btOK.SetActive(true);
				txtOK.text = LocalizerUtility.L("CashMoney_F", cashPrice);
			}
			else if (price >= 0)
			{
				btOK.SetActive(true);
				txtOK.text = LocalizerUtility.L("GameMoney_F", price);
			}
			else
			{
				btOK.SetActive(false);
			}
			return;
		}

		txtOK.text = _resItem.GetPriceText();
	}

	public override void Start()
	{
		base.Start();

		CheckRestorePurchase();
	}

	public override void OnOK()
	{
		// On failure the popup stays open and the callback is not called; only a positive result
		// closes it.
		ItemManager.Get().BuyItem(_resItem, p =>
		{
			if (p > 0)
			{
				base.OnOK();

				if (_callback != null)
					_callback(1);
			}
		});
	}

	// 구매 복원해야하는 상황 처리
	public void CheckRestorePurchase()
	{
		// -1 is the default when no purchase is stored, and then nothing is offered.
		var itemID = PlayerPrefs.GetInt("LAST_PURCHASED_ITEM_ID", -1);

		if (itemID < 0)
			return;

		MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("AlertRecoverLastPurchasedItem"), result =>
		{
			// The alert is OK-only, so the stored item ID, signed data, signature and receiver are
			// sent again whatever the result.
			BuyCashItem(itemID, PlayerPrefs.GetString("LAST_PURCHASED_SIGNED_DATA"), PlayerPrefs.GetString("LAST_PURCHASED_SIGNATURE"), PlayerPrefs.GetInt("LAST_PURCHASED_RECEIVER_ID"));
		});
	}

	void BuyCashItem(long itemID, string signedData, string signature, long receiverID, bool recordForFixError = false)
	{
		MyGameManager.Get().BuyCashItem(itemID, signedData, signature, receiverID, l =>
		{
			if (StatusCode.IsSuccess(l.status))
			{
				// base.OnOK closes the popup without going through this class's OnOK override,
				// which would start another purchase.
				base.OnOK();

				if (_callback != null)
					_callback(1);
			}
		}, recordForFixError);
	}
}
