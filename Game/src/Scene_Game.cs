/*
 * Runs the in-game screen of a room: it turns server packets and room events into units, terrain,
 * chat rows, labels and button states, and sends the player's actions back as packets. Awake sets
 * the static singleton and layer ids, reads the room from the game manager, hides every template
 * prefab and starts the timer coroutines. HandleEvent first hands each event to the room, then
 * dispatches packets by type to the unit list, the terrain or the UI panels. Units live in one
 * list, grouped under a parent object per unit type, with the local player's unit kept separately
 * in myPlayerUnit. Refresh recomputes the visible UI from the room state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using ProtoBuf;
using network;

public class Scene_Game : Scene_Base {
  public const float CANVAS_WIDTH = 480f;

  /// <summary>
  /// Layer indices looked up by name in Awake; they stay at their default until a Scene_Game has
  /// woken.
  /// </summary>
  public static int layerTerrain;
  public static int layerTerrainTrigger;
  public static int layerUnit;

  public Transform popup_parent;

  public Room room;
  public MyPlayerUnit myPlayerUnit;

  public RectTransform rtCanvas;
  public Sprite spriteDefaultIcon;

  public Sprite[] spriteChatBubbles;
  public Sprite[] spriteChatBubblesRight;

  public Panel_Game panelGame;
  public GameObject panelWaiting;
  public Panel_Community panelCommunity;

  public Text txtTimer;

  public InputFieldCustomKeyboard inputChat;
  public GameObject panelInputChat;

  public Button btStartGame;

  public Button btMakePublic;

  public Button btRoomSettings;

  public Button btBanPlayer;
  public Button btEditMap;
  public Button btJoinFarm;
  public Button btClearFarm;
  public Text txtBtEditMap;

  public Button btFriends;

  public Button btReport;

  public Button btUseItem;
  public Text txtBtUseItem;

  public Text txtName;

  public Text txtNumber;
  public Text txtMapName;
  public Text txtRoomMasterName;
  public Text txtBannedTime;

  public GameObject panelCenterLabel;
  public Text txtCenterLabel;

  public GameObject panelController;
  public Panel_Functions panelFunctions;
  public Panel_PutTiles panelPutTiles;

  public GameObject prefabSystemChat;
  public GameObject prefabNormalChat;
  public RectTransform panelChat;
  public CanvasGroup panelChatGroup;
  public Terrain2D terrain;
  public FollowCamera followCamera;

  public GameObject prefabUnit;
  public GameObject prefabAttack;
  public GameObject prefabSkill;
  public GameObject prefabEffect;

  [NonSerialized]
  public MovableUnit selectedUnit;

  public GameObject panelEmoticons;

  public Panel_Megaphone panelMegaphone;
  public Panel_Skills panelSkills;

  public Panel_WaitLadderInfo panelWaitLadderInfo;

  public Panel_FarmerSet panelFarmerSet;

  public GameObject panelGameUI;
  public GameObject panelHiddenUI;

  public GameObject panelBottom;

  public Panel_RepairState panelRepairState;
  public Panel_ProgressState panelProgressState;

  public CaptureAndSave snapShot;
  public Image imgGameLogo;

  public GameObject panelKills;
  public Text txtKills;
  public Image imgKillsIcon;

  public Text txtSummary;

  public HorizontalLayoutGroup hboxSkills;
  public DpadController dpadController;
  public Panel_Painter panelPainter;

  /// <summary>
  /// Shared text measurer used by the chat table to size names and rows; created in Awake, so the
  /// table is initialized only after it exists.
  /// </summary>
  private TextGenerator _generator;

  /// <summary>
  /// Chat log shown by tableChat, oldest first; Say drops the oldest row once it exceeds 100
  /// entries.
  /// </summary>
  private List<ChatRow> _chats = new List<ChatRow>();
  private List<MovableUnit> _units = new List<MovableUnit>();
  /// <summary>
  /// One parent GameObject per unit type, created on demand by CreateUnit, so that
  /// SetVisibleObjectByType can show or hide every unit of a type at once.
  /// </summary>
  private Dictionary<int, GameObject> _unitTypes = new Dictionary<int, GameObject>();
  private HashSet<int> hideObjectByType = new HashSet<int>();

  public UIAdvancedTableView tableChat;
  public Text txtDetailsForLayout;

  private Vector4 _outsideTone;
  private object _toneAction = new object[0];

  /// <summary>
  /// Chat panel size step, cycled through 0, 1 and 2 by ToggleChatZoom; starting at 1 gives the
  /// middle height.
  /// </summary>
  private int _chatZoomed = 1;

  /// <summary>
  /// Assigned in Awake, so Get returns null before that and keeps pointing at the last scene that
  /// woke.
  /// </summary>
  private static Scene_Game _singleton = null;
  public static Scene_Game Get() {
    return _singleton;
  }

  /// <summary>
  /// One chat log entry; type 0 is a system line with text only and type 1 is a player line with a
  /// separate name, and the type is also used as the table's prefab index.
  /// </summary>
  public class ChatRow {
    public int type;
    public Color color;
    public string name = string.Empty;
    public string text = string.Empty;
    public Coroutine coroutine;
  }

  /// <summary>
  /// Feeds the chat table straight from the scene's _chats list, so the list must not change
  /// between a ReloadData and the rows it refreshes.
  /// </summary>
  public class ChatTableListener : UIAdvancedTableViewDelegate {
    private Scene_Game _scene;
    public ChatTableListener(Scene_Game scene) {
      _scene = scene;
    }

    public void RefreshCellForRow(int section, int row, GameObject obj) {
      ChatRow chatRow = _scene._chats[row];
      // System rows fill the prefab's single Text; player rows fill the separate Name and Chat
      // texts.
      if (chatRow.type == 0) {
        obj.Get<Text>().text = chatRow.text;
      } else {
        obj.Get<Text>("Name").text = chatRow.name;
        obj.Get<Text>("Chat").text = chatRow.text;

        LayoutElement layoutName = obj.Get<LayoutElement>("Name");
        // Measures the name against a 1024-wide area so it is sized on one line, then fixes the
        // name column to that width to keep it from being squeezed by the chat text.
        TextGenerationSettings settings = _scene.txtDetailsForLayout.GetGenerationSettings(new Vector2(1024, 0));

        // Dividing by pixelsPerUnit converts generator pixels to layout units, and the +1 makes up
        // for the cast truncating; a measured 57.6 becomes 58.
        int width = (int)(_scene._generator.GetPreferredWidth(chatRow.name, settings) / _scene.txtDetailsForLayout.pixelsPerUnit) + 1;
        layoutName.minWidth = width;
      }
    }

    public void RowClicked(int section, int row) {
    }

    public int NumberOfSections() {
      return 1;
    }

    public int NumberOfRowsInSection(int section) {
      return _scene._chats.Count;
    }

    public int PrefabIndexForRow(int section, int row) {
      return _scene._chats[row].type;
    }

    public int GetHeightForRow(int section, int row) {
      // Row height is measured for the name and text joined, wrapped at a width of 456, with the
      // same pixel-to-unit conversion and +1 as the name width.
      TextGenerationSettings settings = _scene.txtDetailsForLayout.GetGenerationSettings(new Vector2(456, 0));
      ChatRow chatRow = _scene._chats[row];
      int height = (int)(_scene._generator.GetPreferredHeight(chatRow.name + chatRow.text, settings) / _scene.txtDetailsForLayout.pixelsPerUnit) + 1;
      return height;
    }
  }

  public Vector2 controllerDir {
    get {
      return dpadController.quadDirection;
    }
  }

  public override Transform GetPopupParent() {
    // Popups go under popup_parent when it is assigned, otherwise under this scene's own
    // transform.
    return popup_parent ? popup_parent : transform;
  }

  public override void Awake() {
    // Set before anything else so code run during the rest of Awake can already reach the scene
    // through Get.
    _singleton = this;
    _generator = new TextGenerator();

    panelGameUI.SetActive(true);
    panelHiddenUI.SetActive(false);
    imgGameLogo.SetActive(false);

    panelInputChat.SetActive(false);
    panelRepairState.SetActive(false);
    panelProgressState.SetActive(false);
    layerTerrain = LayerMask.NameToLayer("Terrain");
    layerTerrainTrigger = LayerMask.NameToLayer("Terrain_Trigger");
    layerUnit = LayerMask.NameToLayer("Unit");

    base.Awake();

    room = MyGameManager.Get().room;

    txtCenterLabel.text = string.Empty;
    panelCenterLabel.SetActive(false);
    panelCenterLabel.Get<CanvasGroup>().alpha = 0f;

    // The prefabs serve as templates and are kept inactive; every copy made from them is activated
    // explicitly after instantiation.
    prefabUnit.SetActive(false);
    prefabSkill.SetActive(false);
    prefabEffect.SetActive(false);
    prefabAttack.SetActive(false);

    panelEmoticons.SetActive(false);

    txtMapName.text = string.Empty;
    txtBannedTime.text = string.Empty;
    txtBannedTime.SetActive(false);

    prefabSystemChat.SetActive(false);
    prefabNormalChat.SetActive(false);

    if (Application.platform == RuntimePlatform.IPhonePlayer && !Application.isEditor) {
      // On iOS devices, but not in the editor, the input field's own text is drawn fully
      // transparent and its shadow is turned off.
      inputChat.textComponent.color = new Color32(255, 255, 255, 0);
      inputChat.textComponent.GetComponent<Shadow>().enabled = false;
    }

    StopMusic();

    // The timer label is rewritten every 0.9 seconds for the life of the scene; the ban countdown
    // is started only when the room is in BAN mode at wake time.
    StartCoroutine(_UpdateTimer());
    if (room != null && room.mode == RoomMode.BAN) {
      StartCoroutine(_UpdateTimerBannedTime());
    }

    // Applies the starting zoom step before the chat table is initialized.
    RefreshChatZoom();

    tableChat.Initialize(new ChatTableListener(this));
  }

  public override void Start() {
    base.Start();

    if (room != null) {
      // Locked terrain is drawn as locked only in editor rooms.
      terrain.terrainLocker.isShowLocked = room.mode == RoomMode.EDITOR;
    }
  }

  private IEnumerator _UpdateTimer() {
    while (true) {
      yield return new WaitForSeconds(.9f);
      // Reads room.timer on every tick, so the room must be set by the time the first 0.9-second
      // wait ends.
      txtTimer.text = string.Format("{0} {1}", Utility.BeautyTime((int)room.timer), LocalizerUtility.L("Left"));
    }
  }

  private IEnumerator _UpdateTimerBannedTime() {
    while (true) {
      yield return new WaitForSeconds(.9f);
      if (MyGameManager.Get().myPlayer != null && MyGameManager.Get().myPlayer.tplayer != null) {
        TPlayerPrivate tplayerPrivate = MyGameManager.Get().myPlayer.tplayer.@private;
        if (room != null && room.mode == RoomMode.BAN && tplayerPrivate.bannedUntilAt > Utility.GetTime()) {
          txtBannedTime.SetActive(true);

          // Adds 59 seconds to the remaining time before formatting, so 61 seconds left is passed
          // as 120.
          int bannedUntilTime = (int)(tplayerPrivate.bannedUntilAt - Utility.GetTime()) + 59;
          txtBannedTime.text = LocalizerUtility.L("BannedUntilTime_F", Utility.ToLeftTimeFormat(bannedUntilTime));
          
          // The moral education wait is shown as a second line, and only while that time is still
          // in the future.
          if (tplayerPrivate.nextMoralEducationAvailableAt > Utility.GetTime()) {
            int nextMoralEducationAvailableTime = (int)(tplayerPrivate.nextMoralEducationAvailableAt - Utility.GetTime()) + 59;
            txtBannedTime.text += "\n";
            txtBannedTime.text += LocalizerUtility.L("NextMoralEducationAvailableTime_F", Utility.ToLeftTimeFormat(nextMoralEducationAvailableTime));
          }
        }
      }
    }
  }

  public override void Update() {
    base.Update();

    // Escape only closes an open popup; Return opens chat input unless it is already open or a
    // chat was submitted less than half a second ago, so the Enter that sent a message does not
    // reopen the box.
    if (Input.GetKeyDown(KeyCode.Escape)) {
      if (MyGameManager.Get().isPopupOpening) {
        MyGameManager.Get().HidePopup();
      }
    } else if (Input.GetKeyDown(KeyCode.Return) && !panelInputChat.activeSelf && Time.time > _lastSubmitAt + .5f) {
      OnStartChat();
    }

    // While playing, the background music switches to the mad track when a MAD-tagged unit of
    // another team, or any MAD unit if the player has no team, is within 300 units on the x/y
    // plane; otherwise the map's music, or bgm_started if the map has none, is played.
    if (myPlayerUnit && room.troom.state == (int)RoomState.PLAYING) {
      float? minDist = null;
      foreach (MovableUnit each in _units) {
        if (each == null) continue;

        if (each._resUnit.ContainsTag(Tag.MAD)) {
          if (myPlayerUnit.tunit.teamTag == 0 || myPlayerUnit.tunit.teamTag != each.tunit.teamTag) {
            Vector3 diff = myPlayerUnit.transform.localPosition - each.transform.localPosition;
            diff.z = 0f;

            // Compares squared distances to avoid a square root; the loop stops at the first unit
            // in range, so minDist only records that one was found.
            if (diff.sqrMagnitude < (300f * 300f)) {
              minDist = Mathf.Min(minDist ?? float.MaxValue, diff.magnitude);
              break;
            }
          }
        }
      }

      if (minDist != null) {
        PlayMusic("bgm_mad");
      } else {
        PlayMusic(string.IsNullOrEmpty(terrain.resMap.music) ? "bgm_started" : terrain.resMap.music);
      }
    }
  }

  public void UpdateUnitVisibles() {
    foreach (MovableUnit each in _units) {
      if (each) {
        each.UpdateVisible();
      }
    }
  }

  public override void LateUpdate() {
    base.LateUpdate();

		// The dpad is updated in LateUpdate, after all Update calls of the frame.
		dpadController.DOUpdate();
  }

  public void OnLeave() {
    PlayClick();
    // Outside a game the leave request is sent at once; during a game the player must confirm
    // first, and a result of 0 cancels.
    if (!room.isPlaying) {
      MyGameManager.Get().ShowLoading();
      EdgeClient.Get().SendPacket(Packet.Type.LeaveRoom, new LeaveRoom());
    } else {

      var message = LocalizerUtility.L("Scene_Game_Leave_Playing");
      MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, message, (result) => {
        if (result == 0) {
          return;
        }

        MyGameManager.Get().ShowLoading();
        EdgeClient.Get().SendPacket(Packet.Type.LeaveRoom, new LeaveRoom());
      });
    }
  }

  public void OnSettings() {
    PlayClick();
    Popup_Settings popup = MyGameManager.Get().ShowPopup("Popup_Settings") as Popup_Settings;
    popup.Initialize(false, true);
  }

  public void OnRoomSettings() {

    MyPlayer me = MyGameManager.Get().myPlayer;

    PlayClick();

    // Only the room master may open room settings, and only while the room is waiting; each failed
    // check shows its own alert and stops.
    if (room.troom.masterPlayerID != me.id) {
      MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("System_OnlyMaster"));
      return;
    }

    if (room.state != RoomState.WAITING) {
      MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("System_OnlyInWaiting"));
      return;
    }

    MyGameManager.Get().ShowPopup("Popup_RoomSettings");
  }

  IEnumerator ScrollChatsToBottom() {
    // Waits one frame so the table has laid out new rows before scrolling, and leaves the position
    // alone while the user is dragging it.
    yield return null;

    if (!tableChat.dragging) {
      tableChat.ScrollsToBottom();
    }
  }

  public override void HandleEvent(GameEvent e) {
    // The room handles the event before the scene, so the branches below read room state that
    // already includes the packet.
    base.HandleEvent(e);

    if (room != null) {
      room.HandleEvent(e);
    }

    if (e.type == GameEventType.SOCKET_GOT_PACKET) {
      Packet packet = (Packet)e.args[0];
      if (packet.type == Packet.Type.Say) {
        Say l = packet.Get<Say>();
        OnSay(l);
      } else if (packet.type == Packet.Type.ClearChat) {
        ClearChat();
      } else if (packet.type == Packet.Type.RefreshBottomBar) {
        RefreshBottomBar l = packet.Get<RefreshBottomBar>();
        panelController.SetActive(l.showController);
      } else if (packet.type == Packet.Type.SendCenterLabel) {
        SendCenterLabel l = packet.Get<SendCenterLabel>();
        ShowCenterText(l.text);
      } else if (packet.type == Packet.Type.WelcomeField) {
        WelcomeField l = packet.Get<WelcomeField>();
        // Entering a field rebuilds all units and the terrain, and hides the repair and progress
        // panels left from the previous field.
        JoinField(l.field, l.me, l.units);

        panelRepairState.SetActive(false);
        panelProgressState.SetActive(false);
      } else if (packet.type == Packet.Type.FieldUpdated) {
        FieldUpdated l = packet.Get<FieldUpdated>();
        terrain.HandleTField(l.field);
      } else if (packet.type == Packet.Type.UnitJoined) {
        UnitJoined l = packet.Get<UnitJoined>();
        JoinUnit(l.unit);
      } else if (packet.type == Packet.Type.UnitUpdated) {
        UnitUpdated l = packet.Get<UnitUpdated>();
        MovableUnit unit = GetUnitByID(l.unit.id);
        if (unit) {
          unit.HandleTUnit(l.unit, l.fixPosition);

          // A change to the player's own unit also refreshes the HUD, such as the item button and
          // kill counter.
          if (myPlayerUnit == unit) {
            Refresh();
          }
        }
      } else if (packet.type == Packet.Type.UnitLeft) {
        UnitLeft l = packet.Get<UnitLeft>();
        // Destroys the leaving unit and takes it out of the list; the loop breaks at once after
        // the removal, before the enumerator moves on.
        foreach (MovableUnit each in _units) {
          if (each.id == l.unitID) {
            each.Destroy();
            _units.Remove(each);

            if (myPlayerUnit == each) {
              myPlayerUnit = null;
            }

            // The door sound plays when no own unit is left or the own unit's tag bits share at
            // least one bit with the leaving unit's visibleTag.
            if (myPlayerUnit == null || (myPlayerUnit.tunit.tag & each.tunit.visibleTag) != 0) {
              PlayFX("door");
            }
            break;
          }
        }
      } else if (packet.type == Packet.Type.UnitMove) {
        UnitMove l = packet.Get<UnitMove>();

        var unit = GetUnitByID(l.unit.id);
        if (unit) {
          unit.HandleUnitMove(l);
        }
      } else if (packet.type == Packet.Type.GotMegaphone) {
        GotMegaphone l = packet.Get<GotMegaphone>();

        panelMegaphone.Write(l.text, Utility.ColorFrom(l.color));
      } else if (packet.type == Packet.Type.UnitAttacked) {
        UnitAttacked l = packet.Get<UnitAttacked>();
        MovableUnit unit = GetUnitByID(l.targetID);
        if (unit) {
          unit.HandleAttacked(l.skillID, l.damage);
        }
      } else if (packet.type == Packet.Type.PutTile) {
        PutTile l = packet.Get<PutTile>();
        terrain.SetDynamicTile(l.layerID, l.posX, l.posY, l.tile);
      } else if (packet.type == Packet.Type.SpawnCollectingObject) {
        SpawnCollectingObject l = packet.Get<SpawnCollectingObject>();

        TUnit t = l.unit;
        ResourceUnit res = ResourceManager.Get().GetUnitByID(t.dataID);
        if (res != null) {
          // Collecting objects are given the largest long id, their resource's name and a
          // visibleTag of -1, which has every bit set, so the door check in JoinUnit passes for
          // any own unit whose tag is not zero.
          t.id = long.MaxValue;
          t.name = res.name;
          t.visibleTag = -1;

          JoinUnit(t);
        }
      } else if (packet.type == Packet.Type.UseSkillResult) {
        UseSkillResult l = packet.Get<UseSkillResult>();

        panelFunctions.Initialize(l.visibleSkills);
      } else if (packet.type == Packet.Type.RepairStateUpdated) {
        RepairStateUpdated l = packet.Get<RepairStateUpdated>();

        panelRepairState.Refresh(l);
      } else if (packet.type == Packet.Type.ProgressStateUpdated) {
        ProgressStateUpdated l = packet.Get<ProgressStateUpdated>();

        // Progress driven by the server starts at 0 and advances at the given speed; ShowProgress
        // below sets a fixed value instead.
        panelProgressState.Refresh(l.show, 0f, l.speed, -1f);
      } else if (packet.type == Packet.Type.FieldAttack) {
        var l = packet.Get<FieldAttack>();

        foreach (var attackPosition in l.data) {
          // Each position in the packet gets its own attack effect and its own hit check.
          CreateFieldAttack(l.skillDataID, l.ownerID, attackPosition.posX, attackPosition.posY);
        }
      } else if (packet.type == Packet.Type.ShowProgress) {
        var l = packet.Get<ShowProgress>();

        panelProgressState.Refresh(true, l.value, 0f, 0.5f);
      }
    } else if (e.type == GameEventType.MY_ROOM_UPDATED || e.type == GameEventType.MY_ROOM_STATE_CHANGED) {
      // Room updates and state changes refresh the HUD and reapply every unit's stored data, since
      // both can depend on room state.
      Refresh();
      RefreshUnits();

      _UpdateTimer();
      if (room != null && room.mode == RoomMode.BAN) {
        _UpdateTimerBannedTime();
      }
    }
  }

  /// <summary>
  /// Each unit reapplies its own current tunit without forcing its position; an exception from one
  /// unit is logged so the others are still refreshed.
  /// </summary>
  public void RefreshUnits() {
    foreach (MovableUnit each in _units) {
      if (each) {
        try{
          each.HandleTUnit(each.tunit, false);
        } catch(Exception e) {
          Debug.LogWarning(e);
        }
      }
    }
  }

  public override void Refresh() {
    base.Refresh();

    // Stops early without a room or without the player's TPlayer in it, leaving the rest of the UI
    // as it was.
    if (room == null) return;

    if (MyGameManager.Get().myPlayer != null && MyGameManager.Get().myPlayer.tplayer != null) {
      panelWaitLadderInfo.SetActive(MyGameManager.Get().myPlayer.tplayer.@private.isWaitLadder);
    }

    TPlayer me = room.myTPlayer;
    if (me == null) return;

    // Title shows the room name with its player count, for example "Room (3/8)".
    txtName.text = string.Format("{0} ({1}/{2})", room.troom.name, room.troom.players.Count, room.troom.maxPlayers);

    string roomDetails = string.Format("NO. {0} {1}", room.troom.id, LocalizerUtility.L(string.Format("Mode_{0}", room.troom.mode)));
    if (!string.IsNullOrEmpty(room.troom.secret)) {
      roomDetails += string.Format(" ({0}: {1})", LocalizerUtility.L("RoomPassword"), room.troom.secret);
    }
    txtNumber.text = roomDetails;

    panelCommunity.Refresh();
    panelGame.Refresh();

    panelWaiting.SetActive(!room.isPlaying);

    // Start is offered only to the room master, only while waiting, and not in HIT_AND_RUN or
    // EDITOR rooms; the room settings, ban, edit map, farm buttons and farmer set are always
    // hidden here.
    btStartGame.SetActive(room.state == RoomState.WAITING && room.mode != RoomMode.HIT_AND_RUN && room.mode != RoomMode.EDITOR && room.troom.masterPlayerID == me.id);
    btMakePublic.SetActive(room.state == RoomState.WAITING && !string.IsNullOrEmpty(room.troom.secret));
    btRoomSettings.SetActive(false);

    btBanPlayer.SetActive(false);
    btEditMap.SetActive(false);
    btClearFarm.SetActive(false);
    btJoinFarm.SetActive(false);
    panelFarmerSet.SetActive(false);

    if (myPlayerUnit) {
      // The item button works only when an equipped skill id above zero is set, and its label is
      // that skill's name or empty when no skill is found.
      btUseItem.interactable = myPlayerUnit != null && myPlayerUnit.tunit.equipSkillDataID > 0;
      ResourceSkill skill = ResourceSkill.Get(myPlayerUnit.tunit.equipSkillDataID);
      txtBtUseItem.text = skill != null ? skill.name : string.Empty;
    }

    panelKills.SetActive(myPlayerUnit != null && myPlayerUnit._resUnit.ContainsTag(Tag.MAD));
    txtKills.text = room.myTPlayer.game.kills.ToString();

    // The map name takes the place of the start and room settings buttons and is shown only while
    // both are hidden.
    txtMapName.SetActive(!btStartGame.IsActive() && !btRoomSettings.IsActive());
    TPlayer masterTPlayer = room.GetTPlayerByID(room.troom.masterPlayerID);
    txtRoomMasterName.text = masterTPlayer != null ? Utility.GetColorPlayerName(masterTPlayer) : string.Empty;
    txtRoomMasterName.SetActive(!room.isPlaying && masterTPlayer != null);

    btFriends.SetActive(!room.isPlaying);

    panelMegaphone.Refresh();

    txtSummary.text = room.troom.scoreText;
    // Skill buttons line up on the right unless left-handed mode is on.
    hboxSkills.childAlignment = MyGameManager.Get().enableLeftHanded == false ? TextAnchor.MiddleRight : TextAnchor.MiddleLeft;

    if (room.isPlaying) {
      if (room.mode == RoomMode.PACMAN) {
        // In Pacman games the player's extra points are appended to the room's score text.
        txtSummary.text += " (" + LocalizerUtility.L("Mode_Pacman_Score", me.game.extPoints) + ")";
      }
    }
  }

  /// <summary>
  /// Time of the last chat submit, checked by Update so the Return press that submitted does not
  /// reopen the input.
  /// </summary>
  private float _lastSubmitAt;

  public void OnStartChat() {
    panelInputChat.SetActive(true);
    inputChat.ActivateInputField();
  }

  /// <summary>
  /// Static, so the duplicate check below carries over between scene instances.
  /// </summary>
  private static string _lastText;
  private static float _lastChatAt;

  public void OnSubmitChat() {
    _lastSubmitAt = Time.time;

    string text = inputChat.text;
    // Whitespace-only or empty input closes the chat box without sending anything.
    if (string.IsNullOrEmpty(text != null ? text.Trim() : null)) {
      inputChat.DeactivateInputField();
      panelInputChat.SetActive(false);
      return;
    }

    text = text.Trim();

    // The same trimmed text sent again within two seconds is dropped and the field cleared, for
    // example "hi" at 10.0 s and again at 11.5 s.
    if (Time.time - _lastChatAt <= 2.0f && _lastText == text) {
      inputChat.text = string.Empty;
      return;
    }

    _lastText = text;
    _lastChatAt = Time.time;

    SubmitChat(text);
    inputChat.text = string.Empty;
  }

  public void SubmitChat(string text) {
    // Text passes through the bad word filter before being sent; the message shown in the log
    // comes back from the server as a Say packet.
    text = BadWordFilter.FilterString(text);
    EdgeClient.Get().SendPacket(Packet.Type.Say, new Say { text = text });
  }

  public void ClearInputChat() {
    inputChat.text = string.Empty;
  }

  public void ShowDayIngameGuide() {
    (MyGameManager.Get().ShowPopup("Popup_IngameGuide") as Popup_IngameGuide).Initialize(LocalizerUtility.L("IngameGuide_Day_Title"), LocalizerUtility.L("IngameGuide_Day"));
	}

	public void ShowNightIngameGuide() {
	}

  /// <summary>
  /// Builds a unit from the prefab, parents it under its type's group object and adds MyPlayerUnit
  /// or MovableUnit; a failure while applying the data is logged and the unit is still added and
  /// returned.
  /// </summary>
  private MovableUnit CreateUnit(TUnit tunit, bool isMine = false) {
    GameObject obj = Instantiate(prefabUnit);
    obj.SetActive(true);

    GameObject objType = null;
    if (_unitTypes.TryGetValue(tunit.type, out objType) == false) {
      objType = new GameObject("UnitType_" + tunit.type);
      // A new type group starts hidden when the room lists that type in hideObjectByTypes.
      objType.SetActive(!room.troom.hideObjectByTypes.Contains(tunit.type));
      _unitTypes.Add(tunit.type, objType);
    }
    obj.transform.SetParent(objType.transform);

    MovableUnit unit = isMine ? obj.AddComponent<MyPlayerUnit>() : obj.AddComponent<MovableUnit>();
    try {
      unit.HandleTUnit(tunit, true);
    } catch (Exception e) {
      Debug.LogWarning(e);
    }
    _units.Add(unit);

    if (isMine) {
      // The camera follows only the unit created for the local player.
      followCamera.target = obj;
    }

    return unit;
  }

  /// <summary>
  /// Linear search over live units; ids of zero or below always give null.
  /// </summary>
  public MovableUnit GetUnitByID(long id) {
    if (id > 0) {
      foreach (MovableUnit each in _units) {
        if (each) {
          if (each.id == id) {
            return each;
          }
        }
      }
    }

    return null;
  }

  /// <summary>
  /// Same search keyed by the owning player id, skipping units without a tunit.
  /// </summary>
  public MovableUnit GetUnitByPlayerID(long id) {
    if (id > 0) {
      foreach (MovableUnit each in _units) {
        if (each) {
          if (each.tunit != null && each.tunit.playerID == id) {
            return each;
          }
        }
      }
    }

    return null;
  }

  public void OnFriends() {
    // Players who are still banned in a BAN room cannot open the friends popup.
    if (MyGameManager.Get().myPlayer != null && MyGameManager.Get().myPlayer.tplayer != null) {
      TPlayerPrivate tplayerPrivate = MyGameManager.Get().myPlayer.tplayer.@private;
      if (room != null && room.mode == RoomMode.BAN && tplayerPrivate.bannedUntilAt > Utility.GetTime()) {
        return;
      }
    }

    Popup_Friends popup = MyGameManager.Get().ShowPopup("Popup_Friends") as Popup_Friends;
    popup.Initialize(true, room.troom);
  }

  public void OnStartGame() {
    PlayClick();
    EdgeClient.Get().SendPacket(Packet.Type.StartGame, new StartGame());
  }

  public void onMakePublic() {
    PlayClick();
    EdgeClient.Get().SendPacket(Packet.Type.MakePublic, new MakePublic());
  }

  /// <summary>
  /// Wraps the text, and the name when given, in a rich-text color tag; a named message becomes a
  /// two-part player row and an unnamed one a system row.
  /// </summary>
  private void Say(string name, string text, Color32 c) {
    text = string.Format("<color=#{1}>{0}</color>", text, Utility.ColorToHex(c, false));

    if (!string.IsNullOrEmpty(name)) {
      name += ": ";
      name = string.Format("<color=#{1}>{0}</color>", name, Utility.ColorToHex(c, false));

      ChatRow c1 = new ChatRow();
      c1.type = 1;
      c1.name = name;
      c1.text = text;
      _chats.Add(c1);
    } else {
      ChatRow c2 = new ChatRow();
      c2.type = 0;
      c2.text = text;
      _chats.Add(c2);
    }

    // Keeps the log at 100 rows by dropping the oldest after each add.
    if (_chats.Count > 100) {
      _chats.RemoveAt(0);
    }

    tableChat.ReloadData();

    if (!tableChat.dragging) {
      tableChat.ScrollsToBottom();
    }
  }

  public void ShowCenterText(string text) {
    panelCenterLabel.SetActive(true);
    // Kills any running fade first so a new label restarts the cycle: fade in over 0.3 s, hold 5
    // s, fade out over 0.3 s, then hide.
    panelCenterLabel.Get<CanvasGroup>().DOKill();
    txtCenterLabel.text = text;

    panelCenterLabel.Get<CanvasGroup>().DOFade(1f, 0.3f).OnComplete(() => {
      panelCenterLabel.Get<CanvasGroup>().DOFade(0f, 0.3f).SetDelay(5f).OnComplete(() => {
        panelCenterLabel.SetActive(false);
      });
    });
  }

  public void OnBanPlayer() {
    // Only the room master can ban; the player list is copied when the popup opens, and a negative
    // id from the popup means it was cancelled.
    if (MyGameManager.Get().myPlayer.id != room.troom.masterPlayerID) return;

    TPlayer[] tplayers = room.troom.players.ToArray();
    Popup_SelectPlayer popup = MyGameManager.Get().ShowPopup("Popup_SelectPlayer") as Popup_SelectPlayer;
    popup.Initialize(LocalizerUtility.L("Popup_BanPlayer"), (playerID) => {
      if (playerID < 0) {
        return;
      }

      TPlayer player = tplayers.First(x => x.id == playerID);
      if (player == null) return;

      MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Alert_BanPlayer_Confirm", player.@public.name), (result) => {
        if (result == 0) {
          return;
        }

        EdgeClient.Get().SendPacket(Packet.Type.BanPlayer, new BanPlayer() { targetID = playerID });
      });
    });
  }

  public void ToggleChatZoom() {
    // Cycles 1 to 2 to 0 and back to 1.
    _chatZoomed = (_chatZoomed + 1) % 3;

    RefreshChatZoom();

    tableChat.ScrollsToBottom();
  }

  private void RefreshChatZoom() {
    // Chat height is 40 plus 90 per step: 40, 130 or 220.
    float height = 40f + _chatZoomed * 90f;

    panelChat.sizeDelta = new Vector2(panelChat.sizeDelta.x, height);
    tableChat.UpdateScroll();
  }

  public void RefreshSkills(List<TSkill> skills) {
    panelSkills.Refresh(skills);
  }

  public void JoinField(TField tfield, TUnit me, List<TUnit> tunits = null) {
    // clear all units except myplayer
    foreach (MovableUnit each in _units.ToArray()) {
      if (each == myPlayerUnit || each == null) continue;

      each.Destroy();
    }
    _units.Clear();

    // set myPlayer
    if (myPlayerUnit) {
      try{
        myPlayerUnit.HandleTUnit(me, true);
      } catch(Exception e) {
        Debug.LogWarning(e);
      }
      _units.Add(myPlayerUnit);
    } else {
      // my unit is first.
      myPlayerUnit = CreateUnit(me, true) as MyPlayerUnit;
    }

    if (tunits != null) {
      foreach (TUnit tunit in tunits) {
        // The own unit is skipped here because it was already added above.
        if (myPlayerUnit && myPlayerUnit.id == tunit.id) continue;

        try{
          CreateUnit(tunit);
        } catch(Exception e) {
          Debug.LogWarning(e);
        }
      }
    }

    // The terrain resource is loaded before the field data is applied to it.
    terrain.Load(tfield.resID);
    terrain.HandleTField(tfield);

    txtMapName.text = tfield.name;

    PlayFX("door");
  }

  public void CreateFieldAttack(long skillDataID, long ownerID, float posX, float posY) {
    var resSkill = ResourceManager.Get().GetSkillByID(skillDataID);
    // Sprite skills animate a pooled attack object; otherwise the skill's prefab is spawned with a
    // trigger tagged with the owner id.
    if (resSkill.sprite) {
      var obj = ObjectPoolController.Instantiate(prefabAttack);
      obj.SetActive(true);
      obj.transform.position = new Vector3(posX, posY, 0);

      var spriteAnimator = obj.Get<AnimatedSprite>("Sprite");
      var spriteRenderer = spriteAnimator.renderer;
      spriteAnimator.resSprite = resSkill.sprite;

      // The sprite fades in over the skill's cast time while playing "casting", then after 0.5 s
      // plays "shot", fades out over 1 s and returns to the pool; the animator's color copies the
      // renderer's on each tween step.
      spriteAnimator.Play("casting", 1);
      spriteRenderer.color = spriteAnimator.color = new Color(1f, 1f, 1f, 0f);
      spriteRenderer.DOFade(1f, resSkill.castTime).OnUpdate(() => {
        spriteAnimator.color = spriteRenderer.color;
      }).OnComplete(() => {
        spriteRenderer.DOFade(0f, 1f).SetDelay(0.5f).OnUpdate(() => {
          spriteAnimator.color = spriteRenderer.color;
        }).OnStart(() => {
          if (spriteAnimator) spriteAnimator.Play("shot", 1);
          // calculate collision
          int ownerTeamTag = 0;
          if (ownerID >= 0) {
            var ownerUnit = GetUnitByID(ownerID);
            if (ownerUnit != null) {
              ownerTeamTag = ownerUnit.tunit.teamTag;
            }
          }

          // The hit check runs once, when the fade-out starts: a 16 by 16 box at the attack
          // position is tested against the own sprite collider, and a hit is reported only when
          // the owner's team differs from the player's.
          if (myPlayerUnit && ownerTeamTag != myPlayerUnit.tunit.teamTag) {
            var bounds = new Bounds(obj.transform.position, new Vector2(16f, 16f));
            if (bounds.Intersects(myPlayerUnit.spriteCollider.bounds)) {
              EdgeClient.Get().SendPacket(Packet.Type.FieldAttacked, new FieldAttacked { skillDataID = skillDataID });
            }
          }
        }).OnComplete(() => {
          if (obj) ObjectPoolController.Destroy(obj);
        });
      });
    } else if (resSkill.prefab) {
      var obj = ObjectPoolController.Instantiate(resSkill.prefab as GameObject);
      obj.SetActive(true);
      obj.transform.position = new Vector3(posX, posY, 0);

      Terrain2DTrigger info = obj.AddComponent<Terrain2DTrigger>();
      info.unitID = ownerID;
    }
  }

  public void JoinUnit(TUnit tunit) {
    MovableUnit unit = GetUnitByID(tunit.id);
    if (!unit) {
      // A new unit is treated as the player's own when its player id matches the local player; a
      // known id only updates the existing unit.
      CreateUnit(tunit, tunit.playerID == MyGameManager.Get().myPlayer.id);
      // Same visibility test as for leaving units: the door plays when there is no own unit or the
      // tag bits overlap.
      if (myPlayerUnit == null || (myPlayerUnit.tunit.tag & tunit.visibleTag) != 0) {
        PlayFX("door");
      }
    } else {
      unit.HandleTUnit(tunit, true);
    }
  }

  public void OnSay(Say l) {
    // Finds the speaker by player id first, then by unit id when one is given.
    MovableUnit unit = GetUnitByPlayerID(l.playerID);
    if (!unit) {
      if (l.unitID > 0) {
        unit = GetUnitByID(l.unitID);
      }
    }

    Dictionary<string, string> emotion = GameData.Get().GetDict("Emotions");
    string resURL = null;
    // Text that matches an emotions entry plays that emoticon on the unit, defaulting to 2 loops
    // when the packet gives 0, and never reaches the chat log.
    if (emotion != null && emotion.TryGetValue(l.text, out resURL)) {
      if (unit) {
        unit.SayEmotion(resURL, l.emoticonLoops == 0 ? 2 : l.emoticonLoops);
      }
    } else {
      Color c = Utility.ColorFrom(l.color);

      if (unit) {
        Color bubbleColor = Utility.ColorFrom(l.bubbleColor);

        unit.Say(l.text, bubbleColor, l.enableLongText);
      }

      // Plain text shows as a bubble over the unit and goes to the log unless hideChatbox is set.
      if (!l.hideChatbox) {
        Say(l.playerName, l.text, c);
      }
    }

  }

  public void ClearChat() {
    _chats.Clear();
    tableChat.ReloadData();
  }

  public void ShowUI(bool visible) {
    panelGameUI.SetActive(visible);
    panelHiddenUI.SetActive(!visible);
  }

  public void OnTakeScreenshot() {
    // The logo is shown and the bottom panel hidden only while the capture runs; both are restored
    // in the callback, and the toast shows only when a message comes back.
    imgGameLogo.SetActive(true);
    panelBottom.SetActive(false);
    snapShot.CaptureAndSaveToAlbum((msg) => {
      imgGameLogo.SetActive(false);
      panelBottom.SetActive(true);

      if (!string.IsNullOrEmpty(msg)) {
        MyGameManager.Get().ShowToast(LocalizerUtility.L("Toast_Screenshot_Taken"));
      }
    });
  }

  public void Burst(GameObject ob, float minDuration, float maxDuration, Vector3 to, Ease easing, float minScale, float maxScale, bool local = true, Action onComplete = null) {
    // Moves the object along a Catmull-Rom path through a random point inside the box between
    // start and target, with random duration and scale, then destroys it and calls onComplete.
    Vector3 from = local ? ob.transform.localPosition : ob.transform.position;
    float dura = UnityEngine.Random.Range(minDuration, maxDuration);
    float scale = UnityEngine.Random.Range(minScale, maxScale);

    Vector3[] m_path = new Vector3[3];
    m_path[0] = from;
    m_path[1] = new Vector2(UnityEngine.Random.Range(from.x, to.x), UnityEngine.Random.Range(from.y, to.y));
    m_path[2] = to;

    ob.transform.localScale = new Vector3(scale, scale, 1f);
    if (local) {
      ob.transform
        .DOLocalPath(m_path, dura, PathType.CatmullRom, PathMode.Full3D, 10)
        .OnComplete(() => {
          Destroy(ob);
          if (onComplete != null) {
            onComplete.Invoke();
          }
        })
        .SetEase(easing);
    } else {
      ob.transform
        .DOPath(m_path, dura, PathType.CatmullRom, PathMode.Full3D, 10)
        .OnComplete(() => {
          Destroy(ob);
          if (onComplete != null) {
            onComplete.Invoke();
          }
        })
        .SetEase(easing);
    }
  }

  public void ShakeScoreText() {
    PlayFX("fx_shake_score");

    // Scales the score text from 2 back to 1 over 0.3 seconds.
    txtSummary.transform
      .DOScale(Vector3.one, .3f)
      .ChangeStartValue(new Vector3(2f, 2f));
  }

  public void PlayEffect(ResourceSprite resSprite, Vector2 pos, int loops = -1) {
    GameObject obj = ObjectPoolController.Instantiate(prefabEffect);
    obj.SetActive(true);
    obj.transform.localPosition = pos;

    AnimatedSprite spriteAnimator = obj.Get<AnimatedSprite>();
    spriteAnimator.resSprite = resSprite;
    // Plays clip "0" on a pooled effect; the default of -1 loops is passed on unchanged to the
    // animator.
    spriteAnimator.Play("0", loops);
  }

  public void SetVisibleObjectByType(int type, bool visible) {
    GameObject objType = null;
    // Types with no unit created yet have no group object, so the call does nothing for them.
    if (_unitTypes.TryGetValue(type, out objType)) {
      objType.SetActive(visible);
    }
  }
}
