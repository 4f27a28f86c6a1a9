/*
 * Shows the items the player just received in a grid of three per row, with a days, life or
 * limitless label under each one. When a positive continuous item id is given, and that item is a
 * GATCHA, a buy button offers another purchase; Initialize stores the id for OnBuy to use. The
 * table height grows with the row count but is capped at 480.
 */
using UnityEngine;
using UnityEngine.UI;
using network;

public class Popup_GotItems : UIPopup
{
	public UITableView tableView;
	public Text txtDesc;
	public Text txtBuy;
	public Button btBuy;
	public GameObject goBlack;

	/// <summary>
	/// -1 means no continuous purchase is offered; only values above 0 enable buying.
	/// </summary>
	private long _continuousItemID = -1;

	public override void Awake()
	{
		base.Awake();

		goBlack.SetActive(true);
	}

	public void Initialize(TItem[] items, int[] itemDays, int[] itemLifes, long continuousItemID)
	{
		_continuousItemID = continuousItemID;
		if (continuousItemID > 0)
		{
			Utility.SetActive(btBuy, true);
			var itemInfo = ResourceManager.Get().GetItemByID(continuousItemID);
			if (itemInfo != null && itemInfo.type.CompareTo("GATCHA") == 0)
			{
				// Price type 1 when the first price has a cash cost, otherwise 0.
				int priceType = itemInfo.prices[0].cashPrice > 0 ? 1 : 0;
				txtDesc.text = LocalizerUtility.L("Alert_ContinuousPurchase", itemInfo.GetPriceText(priceType));
				txtBuy.text = itemInfo.GetPriceText(priceType);
			}
		}
		else
		{
			txtDesc.text = string.Empty;
			Utility.SetActive(btBuy, false);
		}

		var layout = Utility.Get<LayoutElement>(tableView);
		// C# integer division truncates, so 7 items give (6/3)+1 = 3 rows and 0 items give 0+1 = 1
		// row; the height is then min(rows * rowHeight, 480).
		layout.preferredHeight = Mathf.Min(((items.Length - 1) / 3 + 1) * tableView.rowHeight, 480);
		var rect = Utility.Get<RectTransform>(tableView);
		rect.sizeDelta = new Vector2(rect.rect.size.x, layout.preferredHeight);

		// Rounds up: 7 items give 2 + 1 = 3 rows, and 6 give exactly 2.
		tableView.Initialize(items.Length / 3 + (items.Length % 3 > 0 ? 1 : 0), (int row, GameObject obj) =>
		{
			for (int i = 0; i < 3; ++i)
			{
				var item = Utility.Get(obj, "" + i);
				int index = row * 3 + i;

				// Unused slots in the last row are hidden; with 7 items, row 2 shows only slot 0.
				item.SetActive(index < items.Length);
				if (index >= items.Length)
					continue;

				TItem titem = items[index];

				var cell = Utility.Get<ShopItem_Cell>(item);
				cell.Initialize(titem);
				// itemDays and itemLifes run parallel to items; a day count of 0 or more wins,
				// then a positive life, else the limitless text.
				cell.txtUntilAt.text = itemDays[index] >= 0 ? LocalizerUtility.L("Time_Days_Text", itemDays[index]) :
					(itemLifes[index] > 0 ? LocalizerUtility.L("ItemLife_F", itemLifes[index]) : LocalizerUtility.L("String_Limitless"));

				if (cell.imgLife != null)
					Utility.SetActive(cell.imgLife, itemLifes[index] > 0);
			}
		});

		AudioController.Play("got_gacha");
	}

	public void OnBuy()
	{
		PlayClick();
		if (_continuousItemID > 0)
		{
			var item = ResourceManager.Get().GetItemByID(_continuousItemID);
			// The purchase needs a GATCHA item with at least two prices, and its price type is
			// taken from the second price.
			if (item.type.CompareTo("GATCHA") == 0 && item.prices.Count > 1)
			{
				int priceType = item.prices[1].cashPrice > 0 ? 1 : 0;
				WorldClient.Get().SendPacket(Packet.Type.BuyItem, new BuyItem
				{
					priceType = priceType,
					itemID = _continuousItemID,
					untilAtType = 1
				}, ItemManager.Get().HandleBuyItemResult, true);
			}
		}
		// The popup closes whether or not a purchase was sent.
		Hide();
	}
}
