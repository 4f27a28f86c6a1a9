/*
 * Looks up an item by id and fills a tooltip with its name, an animated unit sprite or a static
 * sprite, and one amount line. If the id is unknown, the fields are left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Popup_ItemTooltip : UIPopup 
{
	public Text txtName;
	public Text txtUntilAt;
	public Image imgLife;
	public AnimatedSprite sprItem;

	public void Initialize(long itemID, int count, int days, int life = 0)
	{
		ResourceItem item = ResourceManager.Get().GetItemByID(itemID);
		if (item != null)
		{
			// For TERM tiles with an id below 24001 and positive days, the days are moved into
			// life so they show as a life count with the life icon.
			if (item.type == "TILE" && item.useType == UseType.TERM && days > 0 && itemID < 24001)
			{
				life = days;
				days = -1;
			}

			txtName.text = item.name;

			if (item.unit != null)
			{
				sprItem.enabled = true;
				sprItem.resSprite = item.unit.resSprite;
				sprItem.Play("down");
			}
			else
			{
				sprItem.enabled = false;
				sprItem.resSprite = null;
				sprItem.uiImage.sprite = item.sprite;
			}

			// Priority is count, then days, then life, then Infinite; for example, count 0 and
			// days 3 shows the days text.
			txtUntilAt.text = count > 0 ? LocalizerUtility.L("ItemCount_F", count) :
				(days > 0 ? LocalizerUtility.L("ItemDays_F", days) :
				(life > 0 ? LocalizerUtility.L("ItemLife_F", life) : LocalizerUtility.L("Infinite")));

			Utility.SetActive(imgLife, life > 0);
		}
	}
}
