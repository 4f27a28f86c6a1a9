/*
 * Lists the edges from the login result and marks the one matching mainEdgeID; choosing one sets
 * mainEdgeID, stores it in PlayerPrefs, hides the popup and refreshes the current scene. Nothing
 * is drawn before a login result exists.
 */
using UnityEngine;
using UnityEngine.UI;
using network;

/// <summary>
/// 서버(edge) 고르기. 로그인 결과의 edges 를 보이고, 고른 것을 PlayerPrefs "edgeID" 와 mainEdgeID 에 둔다.
/// </summary>
public class Popup_SelectServer : UIPopup
{
	public const string KEY_EDGE_ID = "edgeID";

	public Text txtTitle;
	public UITableView table;

	public override void Start()
	{
		base.Start();
		Refresh();
	}

	public override void Refresh()
	{
		base.Refresh();
		LoginResult lr = MyGameManager.Get().loginResult;
		if (lr == null)
			return;

		txtTitle.text = LocalizerUtility.L("Popup_SelectServer");
		table.Initialize(lr.edges.Count, delegate(int index, GameObject obj)
		{
			TEdge edge = lr.edges[index];
			Utility.Get<Text>(obj, "Name").text = LocalizerUtility.L(edge.name);
			Utility.SetActive(Utility.Get<Image>(obj, "Selected"), edge.id == lr.mainEdgeID);
		}, delegate(int index)
		{
			Select(lr.edges[index]);
		});
	}

	void Select(TEdge edge)
	{
		PlayClick();
		MyGameManager.Get().loginResult.mainEdgeID = edge.id;
		// PlayerPrefs holds ints, so the long id is cast, and Save writes the prefs out at once
		// rather than waiting for the app to quit.
		PlayerPrefs.SetInt(KEY_EDGE_ID, (int)edge.id);
		PlayerPrefs.Save();
		Hide();
		// The scene is refreshed only if one is set, so the new edge shows without reopening
		// anything.
		if (MyGameManager.Get().scene != null)
			MyGameManager.Get().scene.Refresh();
	}
}
