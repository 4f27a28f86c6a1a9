/*
 * Offers to feed the first owned stack whose dataID is in petItemIDs to the pet. OK first checks
 * that a pet is equipped, then sends UseItem, shows any message from the server, and hides the
 * popup only on success and only if it still exists.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using network;

/// <summary>
/// 펫의 셀 (ShopItem_Cell) 이 연다: 내 펫 아이템 (petItemIDs 중 가진 것) 을 펫에게 줄지 묻고 UseItem 을 보낸다.
/// 서버는 장착한 펫에게 쓰므로 펫을 장착해야 한다.
/// </summary>
public class Popup_UseItem : UIPopup
{
	public Text txtName;
	public Text txtDesc;
	public Text txtCount;
	public Image imgIcon;

	private TItem _titem;

	public void Initialize(TItem pet, long[] petItemIDs)
	{
		// Picks the first stack in item order with a count above 0 and a dataID in petItemIDs, or
		// null if there is none.
		_titem = MyGameManager.Get().myPlayer.tplayer.@private.items.Find(x => x.count > 0 && Array.IndexOf(petItemIDs, x.dataID) >= 0);

		// With no owned stack, the first id in petItemIDs is shown with count x0, so petItemIDs
		// must be non-empty and its definition must exist.
		ResourceItem resItem = ResourceManager.Get().GetItemByID(_titem != null ? _titem.dataID : petItemIDs[0]);
		txtName.text  = resItem.name;
		txtDesc.text  = LocalizerUtility.L("Popup_UseItem_Pet", txtName.text);
		txtCount.text = "x" + (_titem != null ? _titem.count : 0);
		if (resItem.sprite != null)
			imgIcon.sprite = resItem.sprite;
	}

	public override void OnOK()
	{
		PlayClick();
		// A petDataID of 0 or less is treated as no pet equipped, and nothing is sent.
		if (MyGameManager.Get().myPlayer.tplayer.@private.petDataID <= 0) {
			MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("Alert_NoPet"));
			return;
		}

		WorldClient.Get().SendPacket(Packet.Type.UseItem, new UseItem()
		{
			itemID = _titem != null ? _titem.id : 0L
		}, delegate(Packet packet)
		{
			if (packet == null)
				return;
			UseItemResult result = Utility.Get<UseItemResult>(packet);
			if (!StatusCode.IsSuccess(result.status)) {
				MyGameManager.Get().HandleCommonStatus(result.status, result.message);
				return;
			}
			if (!string.IsNullOrEmpty(result.message))
				MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message);
			// The reply can arrive after the popup is destroyed, so Hide runs only while it still
			// exists.
			if (this)
				Hide();
		});
	}
}
