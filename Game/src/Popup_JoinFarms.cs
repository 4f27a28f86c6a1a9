/*
 * Lists the open farm rooms and lets the player join one. Update polls GetFarmRooms every 3
 * seconds, and HandleEvent stores each result and rebuilds the table through Refresh. The room
 * master also sees a description and a button that toggles the farm secret; its reply resets the
 * timer so the list is polled again at once. Tapping a row shows loading and sends JoinRoom, with
 * no reply handled here.
 */
using UnityEngine;
using UnityEngine.UI;
using network;
using System.Collections.Generic;

public class Popup_JoinFarms : UIPopup 
{
	private List<TRoomStub> _rooms;
	public UITableView table;
	public Text txtDesc;
	public Button btOK;
	public Text txtBtOK;

	/// <summary>
	/// Starts negative so the first Update polls at once.
	/// </summary>
	private float _updateTimer = -1;
	
	public override void Awake()
	{
		base.Awake();

		// At this point _rooms is still null, so only the header part is refreshed.
		Refresh();
	}

	public override void OnOK()
	{
		EdgeClient.Get().SendPacket(Packet.Type.ToggleFarmSecret, new ToggleFarmSecret(),
		(Packet packet)=>
		{
			// -1 makes the next Update poll the room list again at once.
			_updateTimer = -1;
		}, true);
	}

	public override void Refresh ()
	{
		base.Refresh ();

		MyPlayer myPlayer = MyGameManager.Get().myPlayer;
		if (myPlayer == null)
			return;
		Room myRoom = MyGameManager.Get().room;
		// Only the master of the current room sees the description and the secret toggle.
		if (myRoom != null && myRoom.troom.masterPlayerID == myPlayer.id)
		{
			Utility.SetActive(txtDesc, true);
			Utility.SetActive(btOK, true);
			txtDesc.text = LocalizerUtility.L("Popup_JoinFarms_Desc", myPlayer.tplayer.@public.name);

			// An empty secret shows the NotSecret label.
			txtBtOK.text = string.IsNullOrEmpty(myRoom.troom.secret) ? LocalizerUtility.L("Popup_JoinFarms_NotSecret") :
				LocalizerUtility.L("Popup_JoinFarms_Secret");
		}
		else
		{
			Utility.SetActive(txtDesc, false);
			Utility.SetActive(btOK, false);
		}

		if (_rooms != null)
		{
			table.Initialize(_rooms.Count, (int index, GameObject obj) =>
			{
				var room = _rooms[index];
				var goNormal = Utility.Get(obj, "Cell_Normal");
				var goGuide = Utility.Get(obj, "Cell_Guide");
				// Type 1 uses the guide cell without a count, type 2 uses the guide cell with a
				// count, and any other type uses the normal cell. The button's target graphic
				// follows the visible cell.
				if (room.type == 1)
				{
					goNormal.SetActive(false);
					goGuide.SetActive(true);

					Utility.Get<Button>(obj).targetGraphic = Utility.Get<Image>(goGuide);
					Utility.Get<Text>(goGuide, "Name").text = room.name;
					Utility.SetActive(Utility.Get<Text>(goGuide, "Details"), false);
				}
				else if (room.type == 2)
				{
					goNormal.SetActive(false);
					goGuide.SetActive(true);

					Utility.Get<Button>(obj).targetGraphic = Utility.Get<Image>(goGuide);
					Utility.Get<Text>(goGuide, "Name").text = room.name;
					Utility.SetActive(Utility.Get<Text>(goGuide, "Details"), true);
					// For example, 3 players out of 8 shows "3/8".
					Utility.Get<Text>(goGuide, "Details").text = string.Format("{0}/{1}", room.players, room.maxPlayers);
				}
				else
				{
					goNormal.SetActive(true);
					goGuide.SetActive(false);

					Utility.Get<Button>(obj).targetGraphic = Utility.Get<Image>(goNormal);
					Utility.Get<Text>(goNormal, "Name").text = room.name;
					Utility.Get<Text>(goNormal, "Details").text = string.Format("{0}/{1}", room.players, room.maxPlayers);
				}
			},
            (int index) =>
            {
                var room = _rooms[index];
                PlayClick();
                MyGameManager.Get().ShowLoading();
                EdgeClient.Get().SendPacket(Packet.Type.JoinRoom, new JoinRoom
				{
					id = room.id
				}, null, false);
            });
		}
	}

	public override void Update ()
	{
		base.Update();

		// The timer is decremented before the comparison; after it passes zero it is reset to 3
		// seconds and a request goes out with no callback.
		if ((_updateTimer -= Time.deltaTime) < 0)
		{
			_updateTimer = 3;
			EdgeClient.Get().SendPacket(Packet.Type.GetFarmRooms, new GetFarmRooms(), null, false);
		}
	}

	public override void HandleEvent (GameEvent e)
	{
		base.HandleEvent (e);

		if(e.type == GameEventType.SOCKET_GOT_PACKET)
		{
			Packet packet = e.args[0] as Packet;
			if(packet.type == Packet.Type.GetFarmRoomsResult)
			{
				GetFarmRooms.Result result = packet.Get<GetFarmRooms.Result>();
				_rooms = result.rooms;
				Refresh();
			}
		}
		else if(e.type == GameEventType.MY_ROOM_UPDATED)
		{
			Refresh();
		}
	}
}
