/*
 * Runs the session from a single object that survives scene loads. It loads settings, connects to
 * the world server, logs in as a guest and updates both socket clients every frame. DispatchEvent
 * first handles packets that any scene cares about, then forwards each event to the current scene,
 * every active UIPopup and the registered listeners. Joining a room loads Scene_Game and, once
 * scene becomes that new Scene_Game, logs into the edge server; leaving a room closes the edge
 * connection and returns to the lobby. Shown popups are tracked in order, so HidePopup cancels the
 * newest one still open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using network;

/// <summary>
/// 게임 전체를 관리한다: 접속과 로그인, 내 플레이어와 방, 씬과 팝업, 이벤트 전달
/// </summary>
public class MyGameManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; Get returns null before that.
	/// </summary>
	private static MyGameManager _instance;

	public JSONNode settings;
	public LoginResult loginResult;
	public MyPlayer myPlayer;
	public Room room;
	public Scene_Base scene;
	public bool enableLeftHanded;

	private readonly List<UIPopup> _popups = new List<UIPopup>();
	private readonly List<EventListener> _listeners = new List<EventListener>();
	private int _loadingCount;
	private float _waitPopupUntil;

	public static MyGameManager Get()
	{
		return _instance;
	}

	void Awake()
	{
		_instance = this;
		// Kept across scene loads, so login, player, room and popup state survive the switches
		// between lobby and game.
		DontDestroyOnLoad(gameObject);
		settings = JSON.Parse(Resources.Load<TextAsset>("Settings").text);
		enableLeftHanded = PlayerPrefs.GetInt(Popup_Settings.KEY_LEFT_HANDED) == 1;
	}

	void Start()
	{
		WorldClient.Get().Connect(settings["worldHost"].Value, settings["worldPort"].AsInt);
		Login(LoginType.GUEST);
	}

	void Update()
	{
		WorldClient.Get().Update();
		EdgeClient.Get().Update();
	}

	void Login(int loginType)
	{
		PlayerPrefs.SetInt("LoginType", loginType);
		WorldClient.Get().SendPacket(Packet.Type.Login, new Login(), packet =>
		{
			// A null packet means the connection was lost: a non-closable alert appears and quits
			// the app on confirm.
			if (packet == null) {
				ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("Alert_Disconnected"), result => Application.Quit(), false);
				return;
			}
			LoginResult r = packet.Get<LoginResult>();
			if (!StatusCode.IsSuccess(r.status)) {
				HandleCommonStatus(r.status, r.message);
				return;
			}
			loginResult = r;
			myPlayer    = new MyPlayer(r.player);
			SceneManager.LoadScene("Scene_Lobby");
			// LoadScene finishes on a later frame, so _ShowNotice waits until scene is a
			// Scene_Lobby before it opens the popup.
			if (!string.IsNullOrEmpty(r.noticeText) || !string.IsNullOrEmpty(r.noticeImageURL))
				StartCoroutine(_ShowNotice());
		});
	}

	IEnumerator _ShowNotice()
	{
		yield return new WaitUntil(() => scene is Scene_Lobby);
		(ShowPopup("Popup_Notice") as Popup_Notice).Initialize(loginResult);
	}

	public TEdge GetEdge(long edgeID)
	{
		// Returns null when no edge has this id.
		return loginResult.edges.Find(x => x.id == edgeID);
	}

	// ---------------- events ----------------

	public void AddListener(EventListener l)
	{
		_listeners.Add(l);
	}

	public void RemoveListener(EventListener l)
	{
		_listeners.Remove(l);
	}

	public void DispatchEvent(GameEvent e)
	{
		// The packet is handled before forwarding, so scenes and popups already see the updated
		// myPlayer or room.
		if (e.type == GameEventType.SOCKET_GOT_PACKET)
			HandlePacket(e.args[0] as Packet);
		if (scene != null)
			scene.HandleEvent(e);
		// Popups are found in the scene on each event rather than taken from _popups, so every
		// active UIPopup receives it.
		foreach (UIPopup popup in FindObjectsOfType<UIPopup>())
			if (popup)
				popup.HandleEvent(e);
		// Iterates over a copy, so listeners can unregister inside HandleEvent.
		foreach (EventListener l in _listeners.ToArray())
			l.HandleEvent(e);
	}

	/// <summary>
	/// 어느 씬에서나 받는 패킷: 내 플레이어 정보, 알림 팝업, 뽑기 결과, 용돈 팝업.
	/// JoinRoomResult: 방에 들어가 Scene_Game 을 열고 엣지 서버에 붙는다. LeaveRoomResult: 로비로 돌아간다.
	/// </summary>
	void HandlePacket(Packet p)
	{
		if (p.type == Packet.Type.PlayerUpdated) {
			myPlayer.tplayer = p.Get<PlayerUpdated>().player;
			DispatchEvent(GameEvent.Get(GameEventType.MY_PLAYER_UPDATED));
		}
		else if (p.type == Packet.Type.Alert) {
			Alert a = p.Get<Alert>();
			// An alert with id 0 needs no reply. Otherwise the chosen result is sent back as
			// AlertResult with that id.
			ShowAlert(a.type, a.text, a.id == 0 ? null : (Popup_Alert.Callback)(result => WorldClient.Get().SendPacket(Packet.Type.AlertResult, new AlertResult { id = a.id, result = result })));
		}
		else if (p.type == Packet.Type.GotGachaItems) {
			GotGachaItems g = p.Get<GotGachaItems>();
			(ShowPopup("Popup_GotItems") as Popup_GotItems).Initialize(g.items.ToArray(), g.itemDays.ToArray(), g.itemLife.ToArray(), g.continuousItemID);
		}
		else if (p.type == Packet.Type.ShowPocketMoneyPopup) {
			(ShowPopup("Popup_PocketMoney") as Popup_PocketMoney).Initialize(p.Get<ShowPocketMoneyPopup>());
		}
		else if (p.type == Packet.Type.JoinRoomResult) {
			HideLoading();
			JoinRoomResult r = p.Get<JoinRoomResult>();
			if (!StatusCode.IsSuccess(r.status)) {
				HandleCommonStatus(r.status, r.message);
				return;
			}
			room = new Room(r.room);
			SceneManager.LoadScene("Scene_Game");
			// The old scene is passed in so the coroutine waits for the new Scene_Game, not the
			// scene being replaced.
			StartCoroutine(_LoginEdge(scene));
		}
		else if (p.type == Packet.Type.LeaveRoomResult) {
			HideLoading();
			LeaveRoom();
		}
	}

	// ---------------- room ----------------

	IEnumerator _LoginEdge(Scene_Base oldScene)
	{
		yield return new WaitUntil(() => scene is Scene_Game && scene != oldScene);
		EdgeClient.Get().Login(myPlayer.id, packet =>
		{
			if (packet == null)
				ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("Alert_Disconnected"), result => LeaveRoom(), false);
		});
	}

	void LeaveRoom()
	{
		room = null;
		EdgeClient.Get().Close();
		SceneManager.LoadScene("Scene_Lobby");
	}

	/// <summary>
	/// 잠깐 보였다 사라지는 알림
	/// </summary>
	public void ShowToast(string text)
	{
		GameObject obj = new GameObject("Toast");
		obj.transform.SetParent(scene.GetPopupParent(), false);
		obj.AddComponent<UnityEngine.UI.Text>().text = text;
		Destroy(obj, 2f);
	}

	// ---------------- popups ----------------

	public bool isPopupOpening
	{
		get
		{
			// Destroyed or deactivated popups are dropped before counting, so deactivating a popup
			// is enough to take it off the list.
			_popups.RemoveAll(x => x == null || !x.gameObject.activeSelf);
			return _popups.Count > 0;
		}
	}

	public UIPopup ShowPopup(string name)
	{
		// When no prefab exists under Resources/Popups, a named empty object with a plain UIPopup
		// is created instead.
		GameObject prefab = Resources.Load<GameObject>("Popups/" + name);
		GameObject obj;
		if (prefab != null) {
			obj = Instantiate(prefab, scene.GetPopupParent(), false);
		}
		else {
			obj = new GameObject(name);
			obj.transform.SetParent(scene.GetPopupParent(), false);
			obj.AddComponent<UIPopup>();
		}
		obj.name = name;
		UIPopup popup = obj.GetComponent<UIPopup>();
		obj.SetActive(true);
		_popups.Add(popup);
		return popup;
	}

	public T ShowPopup<T>() where T : UIPopup
	{
		// The prefab name is the type name; e.g. ShowPopup<Popup_Alert>() loads
		// Popups/Popup_Alert.
		return ShowPopup(typeof(T).Name) as T;
	}

	/// <summary>
	/// 맨 위의 팝업을 닫는다
	/// </summary>
	public void HidePopup()
	{
		// Does nothing during the SetWaitPopup window. Otherwise the most recently shown popup
		// that is still open gets OnCancel.
		if (Time.time < _waitPopupUntil || !isPopupOpening)
			return;
		_popups[_popups.Count - 1].OnCancel();
	}

	/// <summary>
	/// 팝업이 연출을 보이는 동안 (초) 닫지 않는다
	/// </summary>
	public void SetWaitPopup(int seconds)
	{
		// E.g. SetWaitPopup(2) at Time.time 10 blocks HidePopup until 12.
		_waitPopupUntil = Time.time + seconds;
	}

	public Popup_Alert ShowAlert(int type, string text, Popup_Alert.Callback callback = null, bool closable = true)
	{
		Popup_Alert popup = ShowPopup("Popup_Alert") as Popup_Alert;
		popup.Initialize(type, text, callback, closable);
		return popup;
	}

	public void HandleCommonStatus(int status, string message)
	{
		// A success with no message shows nothing. A failure with no message shows the generic
		// error with its status code. Any message is shown as it is, even on success.
		if (StatusCode.IsSuccess(status) && string.IsNullOrEmpty(message))
			return;
		ShowAlert(Popup_Alert.Type.OK, string.IsNullOrEmpty(message) ? LocalizerUtility.L("Alert_Error_F", status) : message);
	}

	public void ShowLoading()
	{
		_loadingCount++;
	}

	public void HideLoading()
	{
		// Stays at zero or above, so extra HideLoading calls have no effect.
		if (_loadingCount > 0)
			_loadingCount--;
	}

	// ---------------- purchases ----------------

	/// <summary>
	/// 결제가 끝났는데 아이템을 받지 못한 구매를 다시 요청한다
	/// </summary>
	public void CheckRestorePurchase()
	{
		int itemID = PlayerPrefs.GetInt("LAST_PURCHASED_ITEM_ID", -1);
		// -1 (the default) means no unfinished purchase is recorded.
		if (itemID < 0)
			return;
		ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("AlertRecoverLastPurchasedItem"), result =>
		{
			// The retry reuses the stored data, does not record it again and ignores the result.
			BuyCashItem(itemID, PlayerPrefs.GetString("LAST_PURCHASED_SIGNED_DATA"), PlayerPrefs.GetString("LAST_PURCHASED_SIGNATURE"), PlayerPrefs.GetInt("LAST_PURCHASED_RECEIVER_ID"), l => { });
		});
	}

	/// <summary>
	/// 결제한 아이템을 서버에 요청한다. recordForFixError 면 받을 때까지 기록해 둔다.
	/// </summary>
	public void BuyCashItem(long itemID, string signedData, string signature, long receiverID, Action<BuyItemResult> callback, bool recordForFixError = false)
	{
		if (recordForFixError) {
			// Ids are stored through SetInt, since PlayerPrefs has no long setter. Save writes the
			// record out before the request is sent.
			PlayerPrefs.SetInt("LAST_PURCHASED_ITEM_ID", (int)itemID);
			PlayerPrefs.SetString("LAST_PURCHASED_SIGNED_DATA", signedData);
			PlayerPrefs.SetString("LAST_PURCHASED_SIGNATURE", signature);
			PlayerPrefs.SetInt("LAST_PURCHASED_RECEIVER_ID", (int)receiverID);
			PlayerPrefs.Save();
		}
		WorldClient.Get().SendPacket(Packet.Type.BuyItem, new BuyItem { itemID = itemID, priceType = 2 } /* 0 = 코인, 1 = 루비, 2 = 실제 결제 */, packet =>
		{
			if (packet == null)
				return;
			BuyItemResult r = packet.Get<BuyItemResult>();
			// Any reply, success or failure, clears the record. Only a null packet keeps it for
			// CheckRestorePurchase.
			PlayerPrefs.DeleteKey("LAST_PURCHASED_ITEM_ID");
			PlayerPrefs.Save();
			if (StatusCode.IsSuccess(r.status)) {
				myPlayer.tplayer = r.player;
				DispatchEvent(GameEvent.Get(GameEventType.MY_PLAYER_UPDATED));
			}
			else {
				HandleCommonStatus(r.status, r.message);
			}
			// The callback runs on both outcomes; on success it runs after myPlayer and the
			// MY_PLAYER_UPDATED event are updated.
			callback(r);
		});
	}
}
