/*
 * Drives the lobby screen. Start sets the initial UI state and may prompt for an app rating or a
 * server choice. Update then polls the server for the room list every three seconds. HandleEvent
 * receives the GetRoomsResult packet, stores the list in _rooms and calls Refresh. Refresh redraws
 * the player's avatar, pet, currencies, badges and stats, and rebuilds the three-section room
 * table from _rooms. Button handlers open popups, switch scenes or send join requests, and room
 * joins wait behind a loading screen until the server responds.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Facebook.Unity;
using network;
using UnityEngine;
using UnityEngine.UI;

public class Scene_Lobby : Scene_Base
{
	/// <summary>
	/// Last room list received from the server. It stays null until the first GetRoomsResult, so
	/// Refresh skips the room table until then.
	/// </summary>
	private List<TRoomStub> _rooms;
	public Transform popup_parent;
	public GameObject panelCenterLabel;
	public Text txtCenterLabel;
	public Button btQuickMafia;
	public Button btQuickHide;
	public Button btQuickPlaza;
	public Button btQuickRankGame;
	public UIMultiSectionTableView tableRooms;
	public Text txtName;
	public Text txtClanName;
	public Text txtMyCoin;
	public Text txtMyRuby;
	public AnimatedSprite charSprite;
	public AnimatedSprite petSprite;
	public Image imgPetShadow;
	public Image imgNameTag;
	public Sprite[] spriteLadderRankEmblems;
	public Image imgEXPSlider;
	public Text txtEXP;
	public Panel_Megaphone panelMegaphone;
	public GameObject badgeClanNew;
	public Image badgeEvent;
	public Image badgeRandomBox;
	public GameObject noticeNewbieMafia;
	public GameObject noticeNewbieMafiaLose;
	public Text txtStats;
	public Text txtServer;
	/// <summary>
	/// Starts negative so the first Update sends a room request immediately.
	/// </summary>
	private float _updateTimer = -1f;

	public override Transform GetPopupParent()
	{
		return popup_parent;
	}

	public override void Start()
	{
		base.Start();
		// While a level is still loading, none of the lobby setup below runs.
		if (Application.isLoadingLevel)
		{
			return;
		}
		PlatformManager.Get().ShowPromotion("lobby");
		// Only the Button components are disabled here; the buttons stay visible, and Refresh
		// greys their icons and labels.
		btQuickMafia.enabled = false;
		btQuickHide.enabled = false;
		btQuickPlaza.enabled = false;
		btQuickRankGame.enabled = false;
		noticeNewbieMafia.SetActive(value: false);
		noticeNewbieMafiaLose.SetActive(value: false);
		badgeClanNew.SetActive(value: false);
		PlayMusic("bgm_1");
		// The rating prompt appears once, after at least three recorded plays. The flag is saved
		// as soon as the alert is shown, so the prompt does not return whichever answer the player
		// gives.
		if (PlayerPrefs.GetInt("SHOW_RATE_APP_ALERT") == 0 && PlayerPrefs.GetInt("PLAY_COUNTER") >= 3)
		{
			MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Alert_RateApp"), delegate(int result)
			{
				if (result == 1)
				{
					Application.OpenURL(PlatformManager.GetMarketURL());
				}
			});
			PlayerPrefs.SetInt("SHOW_RATE_APP_ALERT", 1);
			PlayerPrefs.Save();
		}
		// A mainEdgeID of zero or less means no server is selected yet, so the player is asked to
		// choose one.
		if (MyGameManager.Get().loginResult.mainEdgeID <= 0)
		{
			MyGameManager.Get().ShowPopup<Popup_SelectServer>();
		}
	}

	public void OnWinRatio()
	{
	}

	public void OnRanking()
	{
		PlayClick();
		GoScene("Scene_Ranking");
	}

	public void OnShowGatcha()
	{
		PlayClick();
		MyGameManager.Get().ShowPopup("Popup_Randombox");
	}

	public void OnCafe()
	{
		PlayClick();
		Application.OpenURL(LocalizerUtility.L("CafeURL"));
	}

	public void OnMyHouse()
	{
	}

	public void OnClan()
	{
		PlayClick();
		GoScene("Scene_Clan");
	}

	public void OnMafiaLoseButton(bool yes)
	{
		if (yes)
		{
			MyGameManager.Get().ShowPopup("Popup_Help");
		}
		noticeNewbieMafiaLose.SetActive(value: false);
	}

	public void OnQuickJoin(int mode)
	{
		OnQuickJoin(mode, force: false);
	}

	/// <summary>
	/// Quick join encodes the mode as a negative room id rather than naming a real room: mode 2
	/// sends id -5002.
	/// </summary>
	private void OnQuickJoin(int mode, bool force)
	{
		noticeNewbieMafia.SetActive(value: false);
		PlayClick();
		MyGameManager.Get().ShowLoading();
		WorldClient.Get().SendPacket(Packet.Type.JoinRoom, new JoinRoom
		{
			id = -5000 - mode
		});
	}

	public void OnCreateRoom()
	{
		PlayClick();
		MyGameManager.Get().ShowPopup("Popup_CreateRoom");
	}

	public void OnShop()
	{
		PlayClick();
		GoScene("Scene_Shop");
	}

	public void OnAchievement()
	{
		PlayClick();
		GoScene("Scene_Achievement");
	}

	public void OnEvent()
	{
		PlayClick();
		Popup_Menu popup_Menu = MyGameManager.Get().ShowPopup("Popup_Menu") as Popup_Menu;
		// A SortedDictionary orders the menu entries by their localized label text, not by the
		// order they are added, so the menu order can change with the language.
		SortedDictionary<string, Popup_Menu.Callback> sortedDictionary = new SortedDictionary<string, Popup_Menu.Callback>();
		// The coupon entry appears only when the login result enables coupons.
		if (MyGameManager.Get().loginResult.enableCoupon)
		{
			sortedDictionary.Add(LocalizerUtility.L("Event_Coupon"), delegate
			{
				MyGameManager.Get().ShowPopup("Popup_Coupon");
			});
		}
		sortedDictionary.Add(LocalizerUtility.L("Event_Checkin"), delegate
		{
			WorldClient.Get().SendPacket(Packet.Type.ShowEventPopup, new ShowEventPopup(), null, true);
		});
		sortedDictionary.Add(LocalizerUtility.L("Event_FriendRecommendation"), delegate
		{
			MyGameManager.Get().ShowPopup("Popup_FriendRecommendation");
		});
		popup_Menu.Initialize(LocalizerUtility.L("Scene_Lobby_Event"), sortedDictionary);
	}

	public void OnBingo()
	{
		PlayClick();
		MyGameManager.Get().ShowPopup("Popup_Bingo");
		// The badge is hidden immediately, but the next Refresh shows it again while bingoPoints
		// is still 50 or more.
		Utility.SetActive(badgeEvent, false);
	}

	public void OnSettings()
	{
		PlayClick();
		Popup_Settings popup_Settings = MyGameManager.Get().ShowPopup("Popup_Settings") as Popup_Settings;
		popup_Settings.Initialize(showPrivateConfigs: true, useInvitationCode: false);
	}

	public void OnFriends()
	{
		PlayClick();
		MyGameManager.Get().ShowPopup("Popup_Friends");
	}

	public void OnAddCoin()
	{
		MyGameManager.Get().ShowPopup("Popup_CoinShop");
	}

	public void OnAddRuby()
	{
		MyGameManager.Get().ShowPopup("Popup_RubyShop");
	}

	/// <summary>
	/// Rebuilds all player-dependent UI from myPlayer and, once a room list exists, rebinds the
	/// room table. It is called after room results, player updates and room clears.
	/// </summary>
	public override void Refresh()
	{
		base.Refresh();
		MyPlayer myPlayer = MyGameManager.Get().myPlayer;
		ResourceUnit unitByID = ResourceManager.Get().GetUnitByID(myPlayer.tplayer.@private.unitDataID);
		if (unitByID != null)
		{
			charSprite.resSprite = unitByID.resSprite;
			charSprite.Play("down");
		}
		// A player without a pet looks up id -1. The pet and its shadow are shown only when the
		// item resolves to a unit.
		ResourceItem itemByID = ResourceManager.Get().GetItemByID(myPlayer.tplayer.@public.pet?.dataID ?? (-1));
		ResourceUnit resourceUnit = itemByID?.unit;
		Utility.SetActive(petSprite, resourceUnit != null);
		Utility.SetActive(imgPetShadow, resourceUnit != null);
		if (resourceUnit != null)
		{
			petSprite.resSprite = resourceUnit.resSprite;
			petSprite.Play("down");
			petSprite.uiImage.rectTransform.sizeDelta = new Vector2(resourceUnit.width, resourceUnit.height);
		}
		txtName.text = Utility.GetColorPlayerLvAndName(myPlayer.tplayer);
		txtClanName.text = Utility.GetColorClanName(myPlayer.tplayer);
		Utility.SetActive(txtClanName, !string.IsNullOrEmpty(myPlayer.tplayer.@public.clanName));
		txtMyCoin.text = $"{myPlayer.tplayer.@private.gameMoney:n0}";
		txtMyRuby.text = $"{myPlayer.tplayer.@private.cashMoney:n0}";
		Utility.SetActive(badgeEvent, myPlayer.tplayer.@private.bingoPoints >= 50);
		// The badge shows when no time is set (zero or less), or once the current time passes the
		// stored timestamp divided by 1000.
		bool active = myPlayer.tplayer.@private.nextRandomboxAvailableAt <= 0 || Utility.GetTime() > myPlayer.tplayer.@private.nextRandomboxAvailableAt / 1000.0;
		Utility.SetActive(badgeRandomBox, active);
		ResourceItem resourceItem = ResourceManager.Get().GetItemByID(myPlayer.tplayer.@public.nameTagID);
		// An item that exists but is not of type NAMETAG is treated as missing, so the default
		// name tag is used.
		if (resourceItem != null && resourceItem.type != "NAMETAG")
		{
			resourceItem = null;
		}
		imgNameTag.sprite = ((resourceItem != null) ? resourceItem.nameTagSprite : GlobalData.Get().defaultNameTag);
		// A maxEXP of zero or less gives an empty bar instead of a division by zero. For example,
		// exp 30 and maxEXP 120 fill the bar to 0.25 and show 25 in the label.
		imgEXPSlider.fillAmount = ((myPlayer.tplayer.@private.maxEXP <= 0) ? 0f : ((float)myPlayer.tplayer.@private.exp / (float)myPlayer.tplayer.@private.maxEXP));
		txtEXP.text = LocalizerUtility.L("Scene_Lobby_Stats_EXP_F", (myPlayer.tplayer.@private.maxEXP > 0) ? ((float)myPlayer.tplayer.@private.exp / (float)myPlayer.tplayer.@private.maxEXP * 100f) : 0f);
		TEdge edge = MyGameManager.Get().GetEdge(MyGameManager.Get().loginResult.mainEdgeID);
		txtServer.text = LocalizerUtility.L("Scene_Lobby_SelectedServer", (edge != null) ? LocalizerUtility.L(edge.name) : null);
		// Every quick-join button's icon and label are set to the same grey (94,94,94) on each
		// refresh.
		Utility.Get<Image>(btQuickMafia, "Icon").color = new Color32(94, 94, 94, byte.MaxValue);
		Utility.Get<Image>(btQuickHide, "Icon").color = new Color32(94, 94, 94, byte.MaxValue);
		Utility.Get<Image>(btQuickRankGame, "Icon").color = new Color32(94, 94, 94, byte.MaxValue);
		Utility.Get<Image>(btQuickPlaza, "Icon").color = new Color32(94, 94, 94, byte.MaxValue);
		Utility.Get<Text>(btQuickMafia, "Name").color = new Color32(94, 94, 94, byte.MaxValue);
		Utility.Get<Text>(btQuickHide, "Name").color = new Color32(94, 94, 94, byte.MaxValue);
		Utility.Get<Text>(btQuickRankGame, "Name").color = new Color32(94, 94, 94, byte.MaxValue);
		Utility.Get<Text>(btQuickPlaza, "Name").color = new Color32(94, 94, 94, byte.MaxValue);
		// Weekly and monthly ranks show "?" when the player's details have not been loaded.
		txtStats.text = Utility.SFormat("{0}\n{1}", LocalizerUtility.L("Scene_Lobby_Stat_KillRatio", myPlayer.tplayer.@public.kills, myPlayer.tplayer.@public.rescues, myPlayer.tplayer.@public.survivals), LocalizerUtility.L("Scene_Lobby_Stat_Rank", (myPlayer.tplayer.details != null) ? ("" + myPlayer.tplayer.details.weeklyRank) : "?", (myPlayer.tplayer.details != null) ? ("" + myPlayer.tplayer.details.monthlyRank) : "?"));
		if (_rooms != null)
		{
			// Section 0 lists type 1 rooms and section 1 lists every type except 1 and 2. Type 2
			// rooms appear in neither section.
			List<TRoomStub> quickJoinRooms = _rooms.FindAll((TRoomStub x) => x.type == 1);
			List<TRoomStub> normalRooms = _rooms.FindAll((TRoomStub x) => x.type != 1 && x.type != 2);
			// The callbacks capture the lists built during this refresh, so a newer _rooms has no
			// effect on the table until Refresh runs again.
			tableRooms.Initialize(delegate(int section)
			{
				if (section != 0)
				{
					if (section == 1)
					{
						return normalRooms.Count;
					}
					// Section 2 always has exactly one row, and any other section index has none.
					return (section == 2) ? 1 : 0;
				}
				return quickJoinRooms.Count;
			}, delegate(int section, int row, GameObject item)
			{
				if (section == 0)
				{
					TRoomStub room = quickJoinRooms[row];
					item.SetActive(value: true);
					Utility.Get<Text>(item, "Name").text = room.name;
					Button btHelp = Utility.Get<Button>(item, "Help");
					Button btTutorial = Utility.Get<Button>(item, "Tutorial");
					Utility.SetActive(btHelp, false);
					Utility.SetActive(btTutorial, false);
					Utility.Get<Image>(item, "ModeIcon").sprite = Utility.LoadResourceCached<Sprite>(Utility.SFormat("Units/ModeIcons/Mode_{0}.png", room.mode));
					Utility.Get<Text>(item, "Mode").text = LocalizerUtility.L(Utility.SFormat("Mode_{0}", room.mode));
				}
				else if (section != 2)
				{
					TRoomStub room = normalRooms[row];
					item.SetActive(value: true);
					Utility.Get<Text>(item, "Number").text = $"NO. {room.id}";
					Utility.Get<Text>(item, "Name").text = room.name;
					Utility.Get<Text>(item, "Mode").text = LocalizerUtility.L(Utility.SFormat("Mode_{0}", room.mode));
					Utility.Get<Image>(item, "ModeIcon").sprite = Utility.LoadResourceCached<Sprite>(Utility.SFormat("Units/ModeIcons/Mode_{0}.png", room.mode));
					Utility.Get<Text>(item, "Players").text = $"{room.players}/{room.maxPlayers}";
					Utility.Get(item, "Secret").SetActive(room.hasSecret);
				}
			}, delegate(int section, int row)
			{
				TRoomStub room = null;
				if (section == 0)
				{
					room = quickJoinRooms[row];
				}
				else
				{
					if (section == 2)
					{
						// The single section 2 row opens the Facebook app invite instead of
						// joining a room.
						OnFBRequests();
						return;
					}
					room = normalRooms[row];
				}
				PlayClick();
				if (room.type == 2)
				{
					MyGameManager.Get().ShowPopup("Popup_Help");
				}
				else
				{
					// The loading screen stays up until later packet handling takes over, because
					// the join result is not handled in this scene.
					MyGameManager.Get().ShowLoading();
					WorldClient.Get().SendPacket(Packet.Type.JoinRoom, new JoinRoom
					{
						id = room.id
					});
				}
			});
		}
	}

	public void RequestGetRooms(bool clearRooms = false)
	{
		if (clearRooms)
		{
			// Clearing empties the received list in place and refreshes, so the table shows no
			// rooms until the next result arrives.
			_rooms?.Clear();
			Refresh();
		}
		WorldClient.Get().SendPacket(Packet.Type.GetRooms, new GetRooms());
	}

	public override void Update()
	{
		base.Update();
		// The timer restarts at 3 seconds whether or not the previous request was answered, so
		// requests keep going out at that interval.
		_updateTimer -= Time.deltaTime;
		if (_updateTimer < 0f)
		{
			_updateTimer = 3f;
			RequestGetRooms();
		}
		// Escape closes the open popup first; only when no popup is open does it show the exit
		// dialog.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (MyGameManager.Get().isPopupOpening)
			{
				MyGameManager.Get().HidePopup();
			}
			else
			{
				OnBack();
			}
		}
	}

	public void OnBack()
	{
		PlayClick();
		Popup_Exit popup_Exit = MyGameManager.Get().ShowPopup("Popup_Exit") as Popup_Exit;
		popup_Exit.Initialize(LocalizerUtility.L("Alert_ExitGame_Text"), delegate(int result)
		{
			// Any nonzero result from the exit popup quits the application.
			if (result != 0)
			{
				Application.Quit();
			}
		});
	}

	public void OnMyProfile()
	{
		PlayClick();
		Popup_PlayerInfo popup_PlayerInfo = MyGameManager.Get().ShowPopup("Popup_PlayerInfo") as Popup_PlayerInfo;
		popup_PlayerInfo.Initialize(MyGameManager.Get().myPlayer.tplayer);
	}

	public override void HandleEvent(GameEvent e)
	{
		base.HandleEvent(e);
		if (e.type == GameEventType.SOCKET_GOT_PACKET)
		{
			// Only four packet types are handled here; any other packet is ignored by this scene.
			Packet packet = e.args[0] as Packet;
			if (packet.type == Packet.Type.GetRoomsResult)
			{
				GetRoomsResult getRoomsResult = Utility.Get<GetRoomsResult>(packet);
				_rooms = getRoomsResult.rooms;
				Refresh();
			}
			else if (packet.type == Packet.Type.GotMegaphone)
			{
				GotMegaphone gotMegaphone = Utility.Get<GotMegaphone>(packet);
				panelMegaphone.Write(gotMegaphone.text, Utility.ColorFrom(gotMegaphone.color));
			}
			else if (packet.type == Packet.Type.ChatWrite)
			{
				ChatWrite chatWrite = Utility.Get<ChatWrite>(packet);
				TClan tclan = MyGameManager.Get().myPlayer.tclan;
				// The clan badge lights only for chat in the player's own clan. Players without a
				// clan never see it.
				if (tclan != null && chatWrite.chatClanID == tclan.id)
				{
					badgeClanNew.SetActive(value: true);
				}
			}
			else if (packet.type == Packet.Type.SendCenterLabel)
			{
				SendCenterLabel sendCenterLabel = Utility.Get<SendCenterLabel>(packet);
				ShowCenterText(sendCenterLabel.text);
			}
		}
		else if (e.type == GameEventType.MY_PLAYER_UPDATED)
		{
			Refresh();
		}
	}

	public void ShowCenterText(string text)
	{
		panelCenterLabel.SetActive(value: true);
		// Stopping earlier tweens lets a new label restart the fade cleanly. It also cancels a
		// pending fade-out from the previous label, which would otherwise hide the new text early.
		panelCenterLabel.GetComponent<CanvasGroup>().DOKill();
		txtCenterLabel.text = text;
		// The label fades in over 0.3 s, stays for 4 s, fades out over 0.3 s, and is then
		// deactivated.
		panelCenterLabel.GetComponent<CanvasGroup>().DOFade(1f, 0.3f).OnComplete(delegate
		{
			panelCenterLabel.GetComponent<CanvasGroup>().DOFade(0f, 0.3f).SetDelay(4f)
				.OnComplete(delegate
				{
					panelCenterLabel.SetActive(value: false);
				});
		});
	}

	public void OnFBRequests()
	{
		FB.Mobile.AppInvite(new Uri(LocalizerUtility.L("https://fb.me/APP_LINK_ID")), new Uri(LocalizerUtility.L("AppImageURL")));
	}

	public void OnSelectServer()
	{
		MyGameManager.Get().ShowPopup<Popup_SelectServer>();
	}
}
