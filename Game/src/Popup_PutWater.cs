/*
 * Confirms watering a tile. Initialize stores the tile, its layer, its position and a callback,
 * and shows the tile item's sprite at its current growth stage along with an item count. OnOK
 * sends the water request and calls back with 1 and the updated tile on success, or with 0 and
 * null on failure.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using network;
using ProtoBuf;
 
 
public class Popup_PutWater : UIPopup
{
	public delegate void Callback(int result, TTile ttile);
	private Callback _callback;
 
	private TTile _ttile;
	private int _layerID;
	private int _tileX;
	private int _tileY;
 
	public Text txtDesc;
	public AnimatedSprite sprite;
	public AnimatedSprite spriteEmoticon;
	public Text txtOK;
 
	public void Initialize(int layerID, int tileX, int tileY, TTile ttile, Callback callback)
	{
		this._ttile     = ttile;
		this._layerID   = layerID;
		this._tileX     = tileX;
		this._tileY     = tileY;
		this._callback  = callback;
 
		ResourceItem resItem    = ResourceManager.Get().GetItemByID(ttile.dataID);
 
		this.txtDesc.text   = LocalizerUtility.L("Popup_PutWater_Desc_F", resItem.name);
		this.sprite.resSprite   = resItem.resSprite;
		// Progress is elapsed time divided by the start-to-complete span; for example, startAt
		// 100, completeAt 200 and now 150 give 0.5. A span of zero uses 1 instead, which avoids
		// dividing by zero.
		uint gap    = ttile.completeAt - ttile.startAt;
		this.sprite.Play(resItem.GetStateAction(gap > 0 ? (Utility.GetTime() - ttile.startAt) / (float)gap : 1f));
 
		this.spriteEmoticon.resSprite   = ResourceManager.Get().resActionBalloon;
		this.spriteEmoticon.Play("give_water");
 
		this.txtOK.text     = LocalizerUtility.L("Popup_PutWater_OK_F", MyGameManager.Get().myPlayer.CountItems(30001));
	}
 
	public override void OnOK()
	{
		base.OnOK();
 
		WorldClient.Get().SendPacket(Packet.Type.PutWaterTile, new PutWaterTile()
		{
			layerID   = this._layerID,
			posX        = this._tileX,
			posY        = this._tileY,
			tile    = this._ttile
		},
		delegate(Packet packet)
		{
			// A null packet returns without invoking the callback, so the caller gets no result in
			// that case.
			if(packet == null) return;
 
			PutWaterTile.Result result    = Utility.Get<PutWaterTile.Result>(packet);
 
			if(!string.IsNullOrEmpty(result.message))	MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message);
 
			if(StatusCode.IsSuccess(result.status))
			{
				if(_callback != null) _callback(1, result.tile);
			}
			else
			{
				if(_callback != null) _callback(0, null);
			}
		}, true);
	}
}
