/*
 * Fills the end-of-game result popup from a TRoom: the win text, one table row per player and a
 * randomly chosen banner. In PACMAN mode the number column shows the rank by list position, and a
 * points column shows each player's points; in other modes the column shows the player's slot
 * instead. A Like button records the target id in _likes, reloads the table so that button
 * disappears, and sends a LikePlayer packet. Sharing shows the game logo during a screenshot
 * capture and posts the saved photo.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using network;
using System;

public class Popup_GameResult : UIPopup
{
	public Text txtTitle;
	public UITableView table;
	public Image imgBanner;
	public Text txtHeadPoints;
	public Text txtHeadNumbers;

	/// <summary>
	/// Ids already liked while this popup is open; row binding reads it to hide their Like buttons.
	/// </summary>
	private List<long> _likes = new List<long>();

	public void Initialize(TRoom troom)
	{
		txtTitle.text = troom.winText;

		// The points header starts hidden so only PACMAN mode turns it back on.
		Utility.SetActive(txtHeadPoints, false);
		if (MyGameManager.Get().room != null && MyGameManager.Get().room.mode == RoomMode.PACMAN)
			Utility.SetActive(txtHeadPoints, true);

		// The row callback indexes this array, so row order follows the order of troom.players.
		var tplayers = troom.players.ToArray();
		table.Initialize(tplayers.Length, (int index, GameObject obj) =>
		{
			TPlayer data = tplayers[index];
			bool isMine = data.id == MyGameManager.Get().myPlayer.id;

			Utility.Get<Image>(obj, "Mine").enabled = isMine;
			Utility.Get<Text>(obj, "Name").text = data.@public.name;
			// Dead players get a dark grey name; living ones get a light grey name.
			Utility.Get<Text>(obj, "Name").color = data.game.dead ? new Color32(0x50, 0x50, 0x50, 255)
				: new Color32(0xDC, 0xDC, 0xDC, 255);

			Utility.SetActive(Utility.Get<Text>(obj, "Points"), false);
			if (MyGameManager.Get().room != null && MyGameManager.Get().room.mode == RoomMode.PACMAN)
			{
				txtHeadNumbers.text = LocalizerUtility.L("Popup_GameResult_Rank");
				// The rank is the row position plus one, so index 0 shows "1"; it depends on the
				// server ordering players by result.
				Utility.Get<Text>(obj, "Number").text = string.Empty + (index + 1);
				Utility.SetActive(Utility.Get<Text>(obj, "Points"), true);
				Utility.Get<Text>(obj, "Points").text = LocalizerUtility.L("Mode_Pacman_Score", data.game.extPoints);
			}
			else
			{
				txtHeadNumbers.text = LocalizerUtility.L("Popup_GameResult_Number");
				// Slots are zero-based, so slot 2 is shown as "3".
				Utility.Get<Text>(obj, "Number").text = string.Empty + (data.game.slot + 1);
			}

			var btLike = Utility.Get<Button>(obj, "Like");
			// Hidden for the local player and for anyone already in _likes.
			Utility.SetActive(btLike, data.id != MyGameManager.Get().myPlayer.id && !_likes.Contains(data.id));
			// Clearing first leaves exactly one click handler on this row object each time it is
			// bound.
			btLike.onClick.RemoveAllListeners();
			btLike.onClick.AddListener(()=>
			{
				LikePlayer(data);
			});
		});
		
		if (ResourceManager.Get().banners.Count > 0)
		{
			Utility.SetActive(imgBanner, true);
			// The integer overload excludes the upper bound, so with 4 banners the index is 0 to
			// 3.
			int index = UnityEngine.Random.Range(0, ResourceManager.Get().banners.Count);
			imgBanner.sprite = ResourceManager.Get().banners[index];
		}
		else
		{
			Utility.SetActive(imgBanner, false);
		}
	}
	
	private void LikePlayer(TPlayer data)
	{
		// The id is recorded before the reload so the rebound row already hides its Like button;
		// the packet has no reply handler.
		_likes.Add(data.id);
		this.table.ReloadData();

		EdgeClient.Get().SendPacket(Packet.Type.LikePlayer, new LikePlayer
		{
			playerID = data.id
		}, null, false);
	}

	public override void OnOK()
	{
		PlayClick();
		Hide();
	}

	public void OnShareFacebook()
	{
		Utility.SetActive(Scene_Game.Get().imgGameLogo, true);
		// The logo is turned off again in the callback whether or not the capture produced a path;
		// sharing happens only for a non-empty path.
		Scene_Game.Get().snapShot.CaptureAndSaveToAlbum((string path) =>
		{
			Utility.SetActive(Scene_Game.Get().imgGameLogo, false);
			if(!string.IsNullOrEmpty(path))
			{
				MyGameManager.Get().ShowToast(LocalizerUtility.L("Toast_Screenshot_Taken"));
				PlatformManager.SharePhoto(LocalizerUtility.L("FBShare_Name"), LocalizerUtility.L("FBShare_Desc"), path);
			}
		});
	}
}
