using System;
using UnityEngine;
using UnityEngine.UI;
using network;

/// <summary>
/// 아이템을 쓸지 묻고 UseItem 을 보낸다. petItemIDs 의 아이템은 펫에게 쓰므로 펫이 있어야 한다.
/// </summary>
public class Popup_UseItem : UIPopup
{
	public Text txtName;
	public Text txtDesc;
	public Text txtCount;
	public Image imgIcon;

	private TItem _titem;
	private bool _isPetItem;

	public void Initialize(TItem titem, long[] petItemIDs)
	{
		_titem     = titem;
		_isPetItem = petItemIDs != null && Array.IndexOf(petItemIDs, titem.dataID) >= 0;

		ResourceItem resItem = ResourceManager.Get().GetItemByID(titem.dataID);
		txtName.text  = resItem != null ? resItem.name : titem.name;
		txtDesc.text  = LocalizerUtility.L(_isPetItem ? "Popup_UseItem_Pet" : "Popup_UseItem_Confirm", txtName.text);
		txtCount.text = titem.count > 1 ? "x" + titem.count : string.Empty;
		if (resItem != null && resItem.sprite != null)
			imgIcon.sprite = resItem.sprite;
	}

	public override void OnOK()
	{
		PlayClick();
		if (_titem == null)
			return;

		MyPlayer myPlayer = MyGameManager.Get().myPlayer;
		if (_isPetItem && (myPlayer == null || myPlayer.tplayer.@private == null || myPlayer.tplayer.@private.petDataID <= 0)) {
			MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("Alert_NoPet"));
			return;
		}

		WorldClient.Get().SendPacket(Packet.Type.UseItem, new UseItem()
		{
			itemID = _titem.id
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
			if (this)
				Hide();
		});
	}
}
