/*
 * Lists friends or followers in a table. Start asks the world server for both lists; the reply
 * replaces the cached lists and Refresh rebuilds the table from whichever tab is selected.
 * Switching tabs only redraws from the cached lists without a new request. Choosing a row opens
 * that player's info, or in invite mode sends InviteFriend and shows an alert with the result.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using network;

/// <summary>
/// 친구 목록 (GetFriends). 행을 누르면 플레이어 정보를, 초대 모드면 그 친구를 방에 초대한다.
/// </summary>
public class Popup_Friends : UIPopup
{
	public Text txtTitle;
	public Text txtEmpty;
	public UITableView table;

	private bool _inviteMode;
	private TRoom _troom;
	private bool _showFollowers;
	private readonly List<TPlayer> _friends   = new List<TPlayer>();
	private readonly List<TPlayer> _followers = new List<TPlayer>();

	/// <param name="inviteMode">행을 누르면 troom 에 초대한다</param>
	public void Initialize(bool inviteMode, TRoom troom)
	{
		_inviteMode = inviteMode;
		_troom      = troom;
		Refresh();
	}

	public override void Start()
	{
		base.Start();
		RequestUpdate();
	}

	public void RequestUpdate()
	{
		WorldClient.Get().SendPacket(Packet.Type.GetFriends, new GetFriends(), delegate(Packet packet)
		{
			// The reply can arrive after the popup is destroyed; Unity's !this check catches that
			// so no destroyed UI is touched, and a null packet is ignored.
			if (packet == null || !this)
				return;

			GetFriendsResult result = Utility.Get<GetFriendsResult>(packet);
			if (!StatusCode.IsSuccess(result.status)) {
				MyGameManager.Get().HandleCommonStatus(result.status, result.message);
				return;
			}
			// Clearing before adding keeps repeated updates from duplicating entries.
			_friends.Clear();
			_friends.AddRange(result.friends);
			_followers.Clear();
			_followers.AddRange(result.followers);
			Refresh();
		});
	}

	public void OnTabFriends()
	{
		PlayClick();
		_showFollowers = false;
		Refresh();
	}

	public void OnTabFollowers()
	{
		PlayClick();
		_showFollowers = true;
		Refresh();
	}

	public override void Refresh()
	{
		base.Refresh();
		// The row delegates capture this list, so they index into the list chosen at this Refresh.
		List<TPlayer> list = _showFollowers ? _followers : _friends;

		string title = LocalizerUtility.L(_showFollowers ? "Popup_Friends_Followers" : "Popup_Friends");
		// In invite mode with a room the title names the room instead of the tab, while the count
		// still follows the current tab.
		if (_inviteMode && _troom != null)
			title = LocalizerUtility.L("Popup_Friends_Invite", _troom.name);
		txtTitle.text = Utility.SFormat("{0} ({1})", title, list.Count);
		Utility.SetActive(txtEmpty, list.Count == 0);

		table.Initialize(list.Count, delegate(int index, GameObject obj)
		{
			TPlayer p = list[index];
			Utility.Get<Text>(obj, "Name").text   = Utility.GetColorPlayerLvAndName(p);
			Utility.Get<Text>(obj, "Status").text = p.friend != null ? p.friend.statusText : string.Empty;
		}, delegate(int index)
		{
			OnSelect(list[index]);
		});
	}

	void OnSelect(TPlayer p)
	{
		PlayClick();
		if (!_inviteMode) {
			Popup_PlayerInfo popup = MyGameManager.Get().ShowPopup("Popup_PlayerInfo") as Popup_PlayerInfo;
			popup.Initialize(p);
			return;
		}

		WorldClient.Get().SendPacket(Packet.Type.InviteFriend, new InviteFriend()
		{
			playerID = p.id
		}, delegate(Packet packet)
		{
			// A null reply is ignored; otherwise the result only produces an alert, whether or not
			// the popup is still open.
			if (packet == null)
				return;
			InviteFriendResult result = Utility.Get<InviteFriendResult>(packet);
			if (StatusCode.IsSuccess(result.status))
				MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("Popup_Friends_Invited", p.@public != null ? p.@public.name : string.Empty));
			else
				MyGameManager.Get().HandleCommonStatus(result.status, result.message);
		});
	}
}
