/*
 * Shows weekly ranking lists fetched over HTTP, with one tab each for players, clans and ranked
 * games. Start picks the tab from defaultTab and sends a request. Each tab change starts a new
 * request coroutine, whose JSON answer fills the row list and the player's own entry before
 * Refresh rebuilds the table. An answer that arrives after the user has moved to another tab is
 * dropped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

/// <summary>
/// 순위 (웹 서버의 ranking.php). 탭 0 = 플레이어, 1 = 클랜, 2 = 랭크 게임.
/// 답: {"mine":{"rank":n,"name":s,"score":n}, "list":[{"rank":n,"name":s,"score":n,"id":n}, ...]}
/// </summary>
public class Scene_Ranking : Scene_Base
{
	/// <summary>다음에 열 때 고를 탭 (GoScene 전에 정한다)</summary>
	public static int defaultTab = 0;

	private static readonly string[] TABS = { "player", "clan", "rank" };

	public Transform popup_parent;
	public UITabManager tab;
	public UITableView table;
	public Text txtMine;
	public Text txtEmpty;

	private readonly List<JSONNode> _rows = new List<JSONNode>();
	private JSONNode _mine;

	public override Transform GetPopupParent()
	{
		return popup_parent;
	}

	public override void Start()
	{
		base.Start();
		// defaultTab is clamped and then reset to 0, so a tab chosen before GoScene applies to one
		// visit only.
		tab.selected = Mathf.Clamp(defaultTab, 0, TABS.Length - 1);
		defaultTab   = 0;
		tab.onChanged.AddListener(RequestUpdate);
		RequestUpdate();
	}

	public override void Update()
	{
		base.Update();
		// Escape closes an open popup first and leaves the scene only when no popup is open.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (MyGameManager.Get().isPopupOpening)
				MyGameManager.Get().HidePopup();
			else
				OnBack();
		}
	}

	public void OnBack()
	{
		GoScene("Scene_Lobby");
	}

	public void RequestUpdate()
	{
		StartCoroutine(_RequestUpdate(tab.selected));
	}

	IEnumerator _RequestUpdate(int selected)
	{
		MyPlayer myPlayer = MyGameManager.Get().myPlayer;
		// The tab name is taken from TABS by index, and ID 0 is sent when there is no player.
		string url = Utility.SFormat("http://rank.example/ranking.php?tab={0}&range={1}&playerID={2}",
			TABS[Mathf.Clamp(selected, 0, TABS.Length - 1)], "thisWeek", myPlayer != null ? myPlayer.id : 0);

		ShowLoading();
		using WWW www = new WWW(url);
		yield return www;
		HideLoading();
		// If the selected tab changed while waiting, this stale answer is discarded and the rows
		// are left untouched.
		if (selected != tab.selected)
			yield break;

		// Rows and mine are cleared even on error, so a failed request shows the empty label.
		_rows.Clear();
		_mine = null;
		if (string.IsNullOrEmpty(www.error))
			Parse(www.text);
		else
			Debug.LogWarning(www.error);
		Refresh();
	}

	void Parse(string text)
	{
		try {
			JSONNode json = JSON.Parse(text);
			JSONNode list = json["list"];
			for (int i = 0; list != null && i < list.Count; ++i)
				_rows.Add(list[i]);
			_mine = json["mine"];
		}
		catch (System.Exception e) {
			Debug.LogWarning(e);
		}
	}

	public override void Refresh()
	{
		base.Refresh();
		foreach (Button bt in tab.buttons) {
			Utility.Get<Text>(bt, "Text").color = new Color(0.28235295f, 0.28235295f, 0.28235295f);
			Utility.SetActive(Utility.Get<Image>(bt, "On"), false);
		}
		Utility.Get<Text>(tab.buttons[tab.selected], "Text").color = Color.white;
		Utility.SetActive(Utility.Get<Image>(tab.buttons[tab.selected], "On"), true);

		// The player's own rank is shown only when mine exists and its rank is above 0.
		bool hasMine = _mine != null && _mine["rank"].AsInt > 0;
		txtMine.text = hasMine ? Utility.SFormat("{0}  {1}  {2}", Utility.GetRankString(_mine["rank"].AsInt), _mine["name"].Value, _mine["score"].AsInt) : string.Empty;
		Utility.SetActive(txtEmpty, _rows.Count == 0);

		table.Initialize(_rows.Count, delegate(int index, GameObject obj)
		{
			JSONNode row = _rows[index];
			Utility.Get<Text>(obj, "Rank").text  = Utility.GetRankString(row["rank"].AsInt);
			Utility.Get<Text>(obj, "Name").text  = row["name"].Value;
			Utility.Get<Text>(obj, "Score").text = row["score"].Value;
		}, delegate(int index)
		{
			long playerID;
			// Clan rows, and rows without a positive numeric id, do nothing when clicked.
			if (tab.selected == 1 || !long.TryParse(_rows[index]["id"].Value, out playerID) || playerID <= 0)
				return;
			PlayClick();
			Popup_PlayerInfo popup = MyGameManager.Get().ShowPopup("Popup_PlayerInfo") as Popup_PlayerInfo;
			popup.Initialize(playerID);
		});
		table.ScrollsToTop();
	}
}
