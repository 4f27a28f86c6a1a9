/*
 * Shows the room's players filtered by the given flags; choosing a row or cancelling hides the
 * popup and then reports the chosen player's id, or -1 on cancel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using network;

/// <summary>
/// 방의 플레이어 하나를 고른다. 고르면 callback(playerID), 닫으면 callback(-1).
/// </summary>
public class Popup_SelectPlayer : UIPopup
{
	public Text txtDesc;
	public UITableView table;

	private Action<long> _callback;

	public void Initialize(string desc, Action<long> callback, bool includeMe = false, bool includeDeads = false, bool onlyDeads = false)
	{
		txtDesc.text = desc;
		_callback    = callback;

		long myID = MyGameManager.Get().myPlayer.id;
		List<TPlayer> players = MyGameManager.Get().room.troom.players.FindAll(p =>
		{
			bool dead = p.game != null && p.game.dead;
			// onlyDeads overrides includeDeads: the defaults keep living players other than me,
			// includeDeads adds dead ones, onlyDeads keeps only dead ones; a player with no game
			// data counts as living.
			return (includeMe || p.id != myID) && (onlyDeads ? dead : includeDeads || !dead);
		});
		table.Initialize(players.Count, (index, obj) =>
		{
			obj.Get<Text>("Name").text = Utility.GetColorPlayerLvAndName(players[index]);
		}, index =>
		{
			Close(players[index].id);
		});
	}

	public override void OnCancel()
	{
		Close(-1);
	}

	void Close(long playerID)
	{
		PlayClick();
		Hide();
		if (_callback != null)
			_callback(playerID);
	}
}
