/*
 * Shows a pocket-money message; tapping take hides the button and sends a claim for the stored
 * pocket money id. No reply handler is passed, so the popup itself does not react to the result.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using network;
using ProtoBuf;
using DG.Tweening;
 
public class Popup_PocketMoney : UIPopup
{
	private ShowPocketMoneyPopup _data;
 
	public CanvasGroup canvasGroup;
	public GameObject panelSent;
	public Text txtText1;
	public AnimatedSprite animatedSprite;
	public Button btTake;
 
	public GameObject panelCenter;
	public Text txtText2;
 
	public void Initialize(ShowPocketMoneyPopup data)
	{
		_data = data;
		txtText1.text = data.text;
	}
 
	public void OnTake()
	{
		Utility.SetActive(btTake, false);
		WorldClient.Get().SendPacket(Packet.Type.GetPocketMoney, new GetPocketMoney()
		{
			pocketMoneyID   = _data.pocketMoneyID
		}, null, false);
	}
}
