/*
 * Drives the clan screen. On start it asks the world server for the player's clan, stores the
 * reply on the shared player object and redraws every panel and the three tabs from it. Buttons
 * open input popups, a settings menu or an image picker, and each sends a request whose reply can
 * start the same fetch-and-redraw cycle through RequestUpdate. Pushed socket packets add megaphone
 * lines and a fading center label, and Escape closes an open popup or returns to the lobby.
 */
using DG.Tweening;
using ProtoBuf;
using network;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scene_Clan : Scene_Base {
    /// <summary>
    /// False from the moment a GetClan request is sent until its reply has been applied;
    /// OnTogglePush sends nothing while it is false.
    /// </summary>
    private bool _initialized = false;

    [Header("Panels")]
    public Transform popup_parent;
    public GameObject panelCenterLabel;
    public Text txtCenterLabel;
    public Text txtName;
    public Text txtLevel;
    public Text txtDesc;
    public Image imgEXPSlider;
    public Text txtEXP;
    public Text txtStats;
    public Image imgProfile;
    public Text txtNotice;
    public Image imgLogo;
    public Sprite spriteDefaultLogo;
    public Texture2D texDefaultLogo;
    public GameObject panelJoined;
    public GameObject panelNotJoined;
    public Button btSettings;
    public Button btInvite;
    public Button btTabMembers;
    public Toggle togglePush;

    [Header("Tab Things")]
    public UITabManager tab;
    public Scene_Clan_Tab_Main tabMain;
    public Scene_Clan_Tab_Members tabMembers;
    public Scene_Clan_Tab_Chats tabChats;
    public GameObject badgeNewChat;

    [Header("Give Place")]
    public Panel_Megaphone panelMegaphone;

    public override Transform GetPopupParent() {
        return popup_parent;
    }

    public override void Start() {
        base.Start();

        tab.selected = 0;
        RequestUpdate();
    }

    /// <summary>
    /// Fetches the clan and rebuilds the screen. The handlers here call it after a successful
    /// reply, and feature cells call it after any reply. A null packet leaves the flag false and
    /// the screen unchanged.
    /// </summary>
    public void RequestUpdate() {
        _initialized = false;
        WorldClient.Get().SendPacket(Packet.Type.GetClan, new GetClan(), (_packet) => {
            if (_packet == null) { return; }
            GetClanResult result = Utility.Get<GetClanResult>(_packet);
            // Refresh and the tabs read the clan from the player object, not from this reply; a
            // null clan makes Refresh show the not-joined panel.
            MyGameManager.Get().myPlayer.tclan = result.clan;
            togglePush.isOn = result.pushEnabled;
            // The logo is looked up by clan id, using id 0 when there is no clan, and
            // spriteDefaultLogo is passed as the fallback sprite.
            TextureManagerUtility.LoadImage(this.imgProfile, "http://game.example//dynamic/clan_logos/" + (result.clan != null ? result.clan.id : 0) + ".jpg", false, false, this.spriteDefaultLogo);
            // Set only after togglePush.isOn holds the server's value, so any OnTogglePush call
            // made during that assignment sends nothing.
            _initialized = true;
            Refresh();
        });
    }

    public void OnTogglePush() {
        if (!_initialized) { return; }
        WorldClient.Get().SendPacket(Packet.Type.ToggleClanPush, new ToggleClanPush() {
            pushEnabled = togglePush.isOn
        }, null, false);
    }

    public override void Update() {
        // Escape first closes an open popup; only when no popup is open does it leave the scene
        // the way the back button does.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            if (MyGameManager.Get().isPopupOpening) {
                MyGameManager.Get().HidePopup();
            } else {
                OnBack();
            }
        }
    }

    public void OnBack() {
        PlayClick();
        GoScene("Scene_Lobby");
    }

    public override void Refresh() {
        base.Refresh();
        // Every tab button is reset to grey text with its "On" image hidden, and then only the
        // selected one is highlighted, so exactly one tab looks lit.
        foreach (Button bt in tab.buttons) {
            Utility.Get<Text>(bt, "Text").color = new Color(0.28235295f, 0.28235295f, 0.28235295f);
            Utility.SetActive(Utility.Get<Image>(bt, "On"), false);
        }

        // An index of -1 falls back to the first tab, which also keeps the buttons lookup below in
        // range.
        if (tab.selected == -1) { tab.selected = 0; }
        Utility.Get<Text>(tab.buttons[tab.selected], "Text").color = Color.white;
        Utility.SetActive(Utility.Get<Image>(tab.buttons[tab.selected], "On"), true);

        MyPlayer myPlayer = MyGameManager.Get().myPlayer;
        if (myPlayer == null) { return; }
        panelJoined.SetActive(myPlayer.tclan != null);
        panelNotJoined.SetActive(myPlayer.tclan == null);
        // The badge is hidden here and turned back on further down only when there is a clan and
        // its chat is unread.
        badgeNewChat.SetActive(false);
        if (myPlayer.tclan != null) {
            txtName.text = Utility.GetColorName(myPlayer.tclan.name, myPlayer.tclan.nameColor);
            txtDesc.text = myPlayer.tclan.desc;

            Utility.SetActive(btSettings, true);
            // Only the master and sub-master roles see Invite, while the settings button is shown
            // to every member.
            Utility.SetActive(btInvite, myPlayer.clanRole == ClanRole.MASTER || myPlayer.clanRole == ClanRole.SUB_MASTER);

            txtLevel.text = Utility.SFormat("(Lv. {0})", myPlayer.tclan.level);
            // EXP bar fill: exp 50 with maxEXP 200 gives 0.25. A maxEXP of 0 divides by
            // int.MaxValue rather than by zero, so the bar stays at or near empty.
            imgEXPSlider.fillAmount = (float)myPlayer.tclan.exp / (myPlayer.tclan.maxEXP == 0 ? int.MaxValue : myPlayer.tclan.maxEXP);
            txtEXP.text = Utility.SFormat("{0}/{1}", myPlayer.tclan.exp, myPlayer.tclan.maxEXP);
           
            txtNotice.text = myPlayer.tclan.notice;

            // The first stats line names the master, with a blank name when the master is unknown,
            // and appends the sub-master only when one exists.
            string formatStats = Utility.SFormat("{0}: {1}", LocalizerUtility.L("Scene_Clan_Master"), (myPlayer.clanMaster != null) ? myPlayer.clanMaster.@public.name : (string.Empty));
            if (myPlayer.clanSubMaster != null) {
                formatStats += Utility.SFormat(", {0}: {1}", LocalizerUtility.L("Scene_Clan_SubMaster"), (myPlayer.clanSubMaster != null) ? myPlayer.clanSubMaster.@public.name : (string.Empty));
            }
            txtStats.text = Utility.SFormat("{0}\n{1} : {2}\n{3} : {4}", formatStats, LocalizerUtility.L("Scene_Clan_GameMoney"), LocalizerUtility.L("GameMoney_F", myPlayer.tclan.gameMoney),
                LocalizerUtility.L("Scene_Clan_CreatedAt"), Utility.Format_YYMMDD(Utility.FromSeconds(myPlayer.tclan.createdAt)));

            tabMain.Refresh();
            tabMembers.Refresh();
            tabChats.Refresh();

            // chat stays null until the chats tab has received a JoinChatResult, so no badge is
            // shown before that.
            badgeNewChat.SetActive(tabChats.chat != null && !tabChats.chat.isRead);

            // Shows the current and maximum member count after the localized label, e.g. "
            // (12/30)".
            Utility.Get<Text>(btTabMembers, "Text").text = LocalizerUtility.L("Scene_Clan_Tab_Members") + Utility.SFormat(" ({0}/{1})", myPlayer.tclan.players.Count, myPlayer.tclan.maxPlayers);
        }
    }

    /// <summary>
    /// The popup callback sends CreateClan and returns false. The reply shows any server message,
    /// and only on success does it call popup.Hide and refetch the screen.
    /// </summary>
    public void OnCreateClan() {
        PlayClick();
        Popup_Input popup = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
        popup.okText = LocalizerUtility.L("CreateClan_Price");
        popup.Initialize(LocalizerUtility.L("Popup_CreateClan_Title"), (input) => {
            WorldClient.Get().SendPacket(Packet.Type.CreateClan, new CreateClan() {
                name = input
            }, (_packet) => {
                if (_packet == null) { return; }
                CreateClanResult result = Utility.Get<CreateClanResult>(_packet);
                if (!string.IsNullOrEmpty(result.message)) {
                    MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message, null, false);
                }
                if (StatusCode.IsSuccess(result.status)) {
                    popup.Hide();
                    RequestUpdate();
                }
            });
            return false;
        }, 8);
    }

    public void OnSearchClan() {
        PlayClick();
        Application.OpenURL(LocalizerUtility.L("SearchClan_URL"));
    }

    public void OnRanking() {
        PlayClick();
        // Set before the switch so the ranking scene opens on its tab at index 1.
        Scene_Ranking.defaultTab = 1;
        GoScene("Scene_Ranking");
    }

    /// <summary>
    /// Follows the same flow as OnCreateClan, sending the entered name in an InviteClan request;
    /// this handler plays no click sound.
    /// </summary>
    public void OnInvite() {
        Popup_Input popup = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
        popup.Initialize(LocalizerUtility.L("Popup_InviteClan_Title"), (input) => {
            WorldClient.Get().SendPacket(Packet.Type.InviteClan, new InviteClan() {
                name = input
            }, (_packet) => {
                if (_packet == null) { return; }
                InviteFriendResult result = Utility.Get<InviteFriendResult>(_packet);
                if (!string.IsNullOrEmpty(result.message)) {
                    MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message, null, false);
                }
                if (StatusCode.IsSuccess(result.status)) {
                    popup.Hide();
                    RequestUpdate();
                }
            });
            return false;
        }, 7);
    }

    /// <summary>
    /// Builds a menu that depends on role. The master gets hand-over and disband entries, and every
    /// other role gets only leave. Each entry asks for YES/NO confirmation first, and a result of 0
    /// cancels. The localized labels are SortedDictionary keys, so the entries are kept in key
    /// order.
    /// </summary>
    public void OnSettings() {
        PlayClick();
        MyPlayer myPlayer = MyGameManager.Get().myPlayer;
        SortedDictionary<string, Popup_Menu.Callback> callbacks = new SortedDictionary<string, Popup_Menu.Callback>();

        if (myPlayer.clanRole == ClanRole.MASTER) {
            callbacks.Add(LocalizerUtility.L("Scene_Clan_ChangeClanMaster"), () => {
                MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Alert_ChangeClanMaster"), (x) => {
                    if (x == 0) { return; }
                    // On success the screen is refetched before any server message is shown.
                    WorldClient.Get().SendPacket(Packet.Type.GiveClan, new GiveClan(), (_packet) => {
                        if (_packet != null) {
                            GiveClan.Result result = Utility.Get<GiveClan.Result>(_packet);
                            if (StatusCode.IsSuccess(result.status)) { RequestUpdate(); }
                            if (!string.IsNullOrEmpty(result.message)) {
                                MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message, null, false);
                            }
                        }
                    });
                }, false);
            });
            callbacks.Add(LocalizerUtility.L("Scene_Clan_DestroyClan"), () => {
                MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Alert_DestroyClan"), (x) => {
                    if (x == 0) { return; }
                    WorldClient.Get().SendPacket(Packet.Type.DestroyClan, new DestroyClan(), (_packet) => {
                        if (_packet != null) {
                            DestroyClan.Result result = Utility.Get<DestroyClan.Result>(_packet);
                            if (StatusCode.IsSuccess(result.status)) { RequestUpdate(); }
                            if (!string.IsNullOrEmpty(result.message)) {
                                MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message, null, false);
                            }
                        }
                    });
                }, false);
            });
        }

        if (myPlayer.clanRole != ClanRole.MASTER) {
            callbacks.Add(LocalizerUtility.L("Scene_Clan_LeaveClan"), () => {
                MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Alert_LeaveClan"), (x) => {
                    if (x == 0) { return; }
                    WorldClient.Get().SendPacket(Packet.Type.LeaveClan, new LeaveClan(), (_packet) => {
                        if (_packet != null) {
                            LeaveClanResult result = Utility.Get<LeaveClanResult>(_packet);
                            if (StatusCode.IsSuccess(result.status)) { RequestUpdate(); }
                            if (!string.IsNullOrEmpty(result.message)) {
                                MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message, null, false);
                            }
                        }
                    });
                }, false);
            });
        }

        Popup_Menu menu = MyGameManager.Get().ShowPopup("Popup_Menu") as Popup_Menu;
        menu.Initialize(LocalizerUtility.L("Popup_ClanSettings"), callbacks);
    }

    /// <summary>
    /// Roles numerically below ClanRole.SUB_MASTER return silently. The popup starts with the
    /// current description and accepts multi-line text.
    /// </summary>
    public void OnChangeDesc() {
        int role = MyGameManager.Get().myPlayer.clanRole;
        if (role < ClanRole.SUB_MASTER) return;

        Popup_Input popup = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
        popup.text = MyGameManager.Get().myPlayer.tclan.desc;
        popup.input.lineType = InputField.LineType.MultiLineNewline;
        popup.Initialize(LocalizerUtility.L("Popup_EditClanDesc_Title"), (input) => {
            WorldClient.Get().SendPacket(Packet.Type.ChangeClanDesc, new ChangeClanDesc() {
                text = input
            }, (_packet) => {
                if (_packet == null) { return; }
                ChangeClanDescResult result = Utility.Get<ChangeClanDescResult>(_packet);

                if (!string.IsNullOrEmpty(result.message)) {
                    MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message, null, false);
                }
                if (StatusCode.IsSuccess(result.status)) {
                    popup.Hide();
                    RequestUpdate();
                }
            });
            return false;
        }, 32);
    }

    /// <summary>
    /// Follows the same flow as OnChangeDesc, but for the notice, and the input is not switched to
    /// multi-line.
    /// </summary>
    public void OnChangeNotice() {
        int role = MyGameManager.Get().myPlayer.clanRole;
        if (role < ClanRole.SUB_MASTER) return;

        Popup_Input popup = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
        popup.text = MyGameManager.Get().myPlayer.tclan.notice;
        popup.Initialize(LocalizerUtility.L("Popup_EditClanNotice_Title"), (input) => {
            WorldClient.Get().SendPacket(Packet.Type.ChangeClanNotice, new ChangeClanNotice() {
                text = input
            }, (_packet) => {
                if (_packet == null) { return; }
                ChangeClanNoticeResult result = Utility.Get<ChangeClanNoticeResult>(_packet);
                if (!string.IsNullOrEmpty(result.message)) {
                    MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message, null, false);
                }
                if (StatusCode.IsSuccess(result.status)) {
                    popup.Hide();
                    RequestUpdate();
                }
            });
            return false;
        }, 128);
    }

    /// <summary>
    /// After base handling, megaphone text is written to panelMegaphone in the color that was sent,
    /// and a center label goes to ShowCenterText.
    /// </summary>
    public override void HandleEvent(GameEvent e) {
        base.HandleEvent(e);
        if (e.type == GameEventType.SOCKET_GOT_PACKET) {
            Packet packet = e.args[0] as Packet;
            if (packet.type == Packet.Type.GotMegaphone) {
                GotMegaphone gotMsg = Utility.Get<GotMegaphone>(packet);
                panelMegaphone.Write(gotMsg.text, Utility.ColorFrom(gotMsg.color));
            } else if (packet.type == Packet.Type.SendCenterLabel) {
                SendCenterLabel msg = Utility.Get<SendCenterLabel>(packet);
                ShowCenterText(msg.text);
            }
        }
    }

    /// <summary>
    /// Fades in over 0.3 s, holds for 4 s, fades out over 0.3 s and then deactivates the panel.
    /// Killing the canvas group's tweens first makes a new label restart the cycle rather than be
    /// hidden when an older fade-out completes.
    /// </summary>
    public void ShowCenterText(string text) {
        panelCenterLabel.SetActive(true);
        DOTween.Kill(Utility.Get<CanvasGroup>(panelCenterLabel));
        txtCenterLabel.text = text;
        Utility.Get<CanvasGroup>(panelCenterLabel).DOFade(1.0f, 0.3f).OnComplete(() => {
            Utility.Get<CanvasGroup>(panelCenterLabel).DOFade(0.0f, 0.3f).SetDelay(4f).OnComplete(() => {
                panelCenterLabel.SetActive(false);
            });
        });
    }

    /// <summary>
    /// Roles below ClanRole.SUB_MASTER cannot change the logo; the picked image is passed to
    /// OnImagePicked.
    /// </summary>
    public void OnChangePicture() {
        if (MyGameManager.Get().myPlayer.clanRole < ClanRole.SUB_MASTER) {
            return;
        }
        PlatformManager.PickImage(280, 324, OnImagePicked);
    }

    /// <summary>
    /// Posts the clan id and, when a texture is given, its JPEG encoding at quality 100, showing
    /// the loading indicator while it waits. An error is only logged; success refetches the clan so
    /// the logo loads again.
    /// </summary>
    private IEnumerator UploadImage(Texture2D tex) {
        WWWForm form = new WWWForm();
        form.AddField("clanID", "" + MyGameManager.Get().myPlayer.tclan.id);
        if (tex) {
            form.AddBinaryData("file", tex.EncodeToJPG(100));
        }

        using WWW www = new WWW("http://game.example/upload_clan_image.php", form);
        ShowLoading();
        yield return www;
        HideLoading();

        if (!string.IsNullOrEmpty(www.error)) {
            Debug.LogWarning(www.error);
            yield break;
        } else {
            RequestUpdate();
            yield break;
        }

    }

    private void OnImagePicked(Sprite sprite) {
        // When no sprite was picked, the default logo texture is uploaded in its place.
        StartCoroutine(UploadImage(sprite ? sprite.texture : texDefaultLogo));
    }
}
