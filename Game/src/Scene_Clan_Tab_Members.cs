/*
 * Fills a table with the current player's clan members, ordered by role and then by ascending ID.
 * Tapping a row opens a player info popup for that member. Each role is found by comparing the
 * member's ID with the clan master and sub-master held on MyPlayer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using network;

/// <summary>
/// 클랜원 목록 (마스터, 서브 마스터, 나머지 순). 행을 누르면 플레이어 정보를 연다.
/// </summary>
public class Scene_Clan_Tab_Members : MonoBehaviour
{
	public Scene_Clan scene;
	public UITableView table;

	private readonly List<TPlayer> _players = new List<TPlayer>();

	public void Refresh()
	{
		MyPlayer myPlayer = MyGameManager.Get().myPlayer;
		_players.Clear();
		if (myPlayer != null && myPlayer.tclan != null)
			_players.AddRange(myPlayer.tclan.players);
		// Roles are compared in descending order of their ClanRole value, and equal roles are
		// ordered by ascending ID.
		_players.Sort((x, y) => GetRole(x) != GetRole(y) ? GetRole(y).CompareTo(GetRole(x)) : x.id.CompareTo(y.id));

		table.Initialize(_players.Count, delegate(int index, GameObject obj)
		{
			TPlayer p = _players[index];
			int role  = GetRole(p);
			Utility.Get<Text>(obj, "Name").text = Utility.GetColorPlayerLvAndName(p);
			Utility.Get<Text>(obj, "Role").text = role == ClanRole.MASTER ? LocalizerUtility.L("Scene_Clan_Master")
				: role == ClanRole.SUB_MASTER ? LocalizerUtility.L("Scene_Clan_SubMaster") : string.Empty;
		}, delegate(int index)
		{
			Popup_PlayerInfo popup = MyGameManager.Get().ShowPopup("Popup_PlayerInfo") as Popup_PlayerInfo;
			popup.Initialize(_players[index]);
		});
	}

	static int GetRole(TPlayer p)
	{
		MyPlayer myPlayer = MyGameManager.Get().myPlayer;
		if (myPlayer.clanMaster != null && myPlayer.clanMaster.id == p.id)
			return ClanRole.MASTER;
		if (myPlayer.clanSubMaster != null && myPlayer.clanSubMaster.id == p.id)
			return ClanRole.SUB_MASTER;
		return ClanRole.NORMAL;
	}
}
