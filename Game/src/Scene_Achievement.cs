/*
 * Shows the player's achievements from the server in three tabbed tables (daily, normal and pocket
 * farm). RequestUpdate replaces the cached list from a GetAchievements reply and calls Refresh.
 * Refresh re-sorts and rebuilds all three tables, fills the detail cell for the current selection,
 * and reports progress of Google Play entries to the Social API. Clicking a row or switching tabs
 * changes _selected and refreshes again. Claiming a reward either sends GetAchievementReward at
 * once, or, for entries with a web URL, opens the page and sends the claim when the app regains
 * focus. A successful claim triggers another RequestUpdate.
 */
using network;
using ProtoBuf;
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Scene_Achievement : Scene_Base
{
    /// <summary>
    /// Latest list from the server. Each GetAchievements reply clears and refills it as a whole, so
    /// entries are never patched in place.
    /// </summary>
    private List<TAchievement> _achievements = new List<TAchievement>();
    /// <summary>
    /// Entry shown in selectedCell. It is kept across reloads by matching id, and set to the first
    /// row of the current tab when null.
    /// </summary>
    private TAchievement _selected;
    /// <summary>
    /// Set when a web-URL reward opens the browser. OnApplicationFocus uses it to claim that reward
    /// when the player comes back, and a non-null claim reply clears it.
    /// </summary>
    private TAchievement _lastAchievement;

    public Transform popup_parent;

    public GameObject panelCenterLabel;
    public Text txtCenterLabel;

    public UITabManager tab;
    public UITableView tableDaily;
    public UITableView tableNormal;
    public UITableView tablePocketFarm;
    public Panel_Megaphone panelMegaphone;
    public GameObject selectedCell;

    public Button btGooglePlayAchievement;

    public override Transform GetPopupParent()
    {
        return popup_parent;
    }

    public override void Start()
    {
        base.Start();

        RequestUpdate();

        // A tab switch drops the selection so that Refresh picks the first row of the newly chosen
        // tab.
        tab.onChanged.AddListener(() =>
        {
            _selected = null;

            Refresh();
        });

        Utility.SetActive(btGooglePlayAchievement, true);
    }

    private void RequestUpdate()
    {
        WorldClient.Get().SendPacket(
            Packet.Type.GetAchievements,
            new GetAchievements(),
            delegate (Packet packet)
            {
                if (packet == null) return;

                GetAchievements.Result info = Utility.Get<GetAchievements.Result>(packet);

                _achievements.Clear();
                _achievements.AddRange(info.achievements);
                // Re-finds the previous selection by id among the new objects, since the old
                // reference is no longer in the list. It yields null when nothing was selected or
                // the id is gone.
                _selected = _achievements.Find(x => _selected != null && x.id == _selected.id);

                Refresh();
            }, true);
    }

    public override void Update()
    {
        base.Update();

        // Escape closes an open popup first, and only goes back to the lobby when no popup is
        // open.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (MyGameManager.Get().isPopupOpening)
                MyGameManager.Get().HidePopup();
            else
                OnBack();
        }
    }

    public void OnBack()
    {
        PlayClick();

        GoScene("Scene_Lobby", false);
    }

    /// <summary>
    /// Sort key: claimable entries (100) come first, other states (50) next, and already rewarded
    /// ones (10) last.
    /// </summary>
    private int GetPriority(TAchievement tach)
    {
        if(tach.state == ResourceAchievement.State.COMPLETED)
        {
            return 100;
        }
        else if(tach.state == ResourceAchievement.State.GOT_REWARD)
        {
            return 10;
        }

        return 50;
    }

    public override void Refresh()
    {
        base.Refresh();

        foreach (Button bt in tab.buttons)
        {
            Utility.Get<Text>(bt, "Text").color = new Color(72f / 255f, 72f / 255f, 72f / 255f);
            Utility.SetActive(Utility.Get<Image>(bt, "On"), false);
        }

        // The loop above resets every tab button to grey and hides its On image, so only the
        // selected button ends up highlighted.
        Utility.Get<Text>(tab.buttons[tab.selected], "Text").color = Color.white;
        Utility.SetActive(Utility.Get<Image>(tab.buttons[tab.selected], "On"), true);

        // Daily
        List<TAchievement> l1 = _achievements.FindAll(x => x.type == ResourceAchievement.Type.DAILY);
        // Higher priority comes first because the comparison is negated, and ties fall back to
        // ascending id. For example, a COMPLETED id 7 precedes an in-progress id 2, which precedes
        // a GOT_REWARD id 1.
        l1.Sort((x, y) =>
        {
            if (GetPriority(x) == GetPriority(y))
                return x.id.CompareTo(y.id);

            return -GetPriority(x).CompareTo(GetPriority(y));
        });

        RefreshTableview(tableDaily, l1);

        // Tab index 0 is the daily list. A default selection is taken only from the tab being
        // viewed, and only when nothing is selected yet.
        if (tab.selected == 0 && _selected == null && l1.Count > 0)
        {
            _selected = l1[0];
        }

        // Achievement
        List<TAchievement> l2 = _achievements.FindAll(x => x.type == ResourceAchievement.Type.NORMAL);
        l2.Sort((x, y) =>
        {
            if (GetPriority(x) == GetPriority(y))
                return x.id.CompareTo(y.id);

            return -GetPriority(x).CompareTo(GetPriority(y));
        });

        RefreshTableview(tableNormal, l2);

        if (tab.selected == 1 && _selected == null && l2.Count > 0)
        {
            _selected = l2[0];
        }

        // Pocket farm entries use the same ordering and map to tab index 2.
        List<TAchievement> l3 = _achievements.FindAll(x => x.type == ResourceAchievement.Type.POCKET_FARM);
        l3.Sort((x, y) =>
        {
            if (GetPriority(x) == GetPriority(y))
                return x.id.CompareTo(y.id);

            return -GetPriority(x).CompareTo(GetPriority(y));
        });

        RefreshTableview(tablePocketFarm, l3);

        if (tab.selected == 2 && _selected == null && l3.Count > 0)
        {
            _selected = l3[0];
        }

        selectedCell.SetActive(_selected != null);
        if (_selected != null)
        {
            RefreshCell(selectedCell, _selected);
        }

        // Google Play progress is reported after each refresh, signing in first if needed. A
        // failed sign-in just skips the report.
        if (Social.localUser.authenticated == false)
            Social.localUser.Authenticate((bool isSuccess) =>
            {
                if (isSuccess)
                    RefreshGooglePlayAchievement();
            });
        else
            RefreshGooglePlayAchievement();
    }

    private void RefreshGooglePlayAchievement()
    {
        List<TAchievement> data = _achievements.FindAll(x => x.type == ResourceAchievement.Type.GOOGLE_PLAY);

        foreach (TAchievement tach in data)
        {
            ResourceAchievement res = ResourceManager.Get().GetAchievementByID(tach.id);
            if (res != null)
            {
                if (tach.state == ResourceAchievement.State.COMPLETED)
                {
                    Social.ReportProgress(res.googleAchievementID, 100.0, (bool success) => { });
                }
                else
                {
                    // Progress is sent as a percentage, and a completeParam1 of zero or less is
                    // treated as 1 so the division never uses zero. For example, param1 3 of 10
                    // reports 30.0.
                    Social.ReportProgress(res.googleAchievementID, (tach.param1 / (double)(res.completeParam1 <= 0 ? 1 : res.completeParam1)) * 100.0, (bool success) => { });
                }
            }
        }
    }

    /// <summary>
    /// Binds a sorted list to a table. The first callback fills a row's cell by index; the second
    /// makes the clicked row the selection and refreshes the whole screen.
    /// </summary>
    private void RefreshTableview(UITableView table, List<TAchievement> lst)
    {
        table.Initialize(
            lst.Count,
            delegate (int index, GameObject obj)
            {
                RefreshCell(obj, lst[index]);
            },
            delegate (int index)
            {
                _selected = lst[index];
                Refresh();
            }
        );
    }

    private void RefreshCell(GameObject obj, TAchievement tach)
    {
        ResourceAchievement data = ResourceManager.Get().GetAchievementByID(tach.id);
        // An id with no resource entry leaves the cell as it was.
        if (data == null)
        {
            return;
        }

        Utility.Get<Text>(obj, "Name").text = data.name;

        Text txtDesc = Utility.Get<Text>(obj, "Desc");
        // The same method fills both table rows and selectedCell, so Desc, EXPBar, EXPText and
        // Status are treated as optional children and null-checked.
        if (txtDesc)
        {
            txtDesc.text = data.desc;
        }

        Image imgBar = Utility.Get<Image>(obj, "EXPBar");
        if (imgBar)
        {
            // The fill ratio uses the same zero guard as the Google Play report. For example, 3 of
            // 10 gives 0.3.
            imgBar.fillAmount = (tach.param1 / (float)(data.completeParam1 <= 0 ? 1 : data.completeParam1));
        }

        Text txtExp = Utility.Get<Text>(obj, "EXPText");
        if (txtExp)
        {
            txtExp.text = Utility.SFormat("{0}/{1}", tach.param1, data.completeParam1);
        }

        Text txtReward = Utility.Get<Text>(obj, "Reward");
        Image imgRewardIcon = Utility.Get<Image>(obj, "RewardIcon");

        // A rewardItemID of 0 means the entry has no reward to show, so both the text and the icon
        // are hidden.
        Utility.SetActive(txtReward, data.rewardItemID != 0);
        Utility.SetActive(imgRewardIcon, data.rewardItemID != 0);

        if (data.rewardItemID != 0)
        {
            var ID = data.rewardItemID;
            var count = data.rewardItemCount;
            var day = data.rewardItemDays;
            var text = Constants.ItemIDs.GetName(ID, 0, count, day);

            imgRewardIcon.sprite = Constants.ItemIDs.GetSprite(ID);
            txtReward.text = text;
        }

        Text txtState = Utility.Get<Text>(obj, "Status");
        if (txtState)
        {
            Utility.SetActive(txtState, tach.state != ResourceAchievement.State.GOT_REWARD &&
                (tach.state == ResourceAchievement.State.COMPLETED || !string.IsNullOrEmpty(data.webURL)));       // 완료보상받지않음

            // The status text comes from a localization key built from the state name.
            txtState.text = LocalizerUtility.L(Utility.SFormat("ResourceAchievement_State_{0}", tach.state));
        }

        if (Utility.Get(obj, "Status_Bar") != null)
            Utility.Get(obj, "Status_Bar").SetActive(txtState.isActiveAndEnabled);

        Button btReward = Utility.Get<Button>(obj, "GetReward");
        if (btReward)
        {
            Utility.SetActive(btReward, tach.state == ResourceAchievement.State.COMPLETED);        // 완료보상받지않음

            // Rows are refilled on every Refresh, so old handlers are removed first to keep one
            // click from sending several claims.
            btReward.onClick.RemoveAllListeners();
            btReward.onClick.AddListener(() =>
            {
                // Web-URL entries open the page and leave the claim to OnApplicationFocus.
                if (!string.IsNullOrEmpty(data.webURL))
                {
                    _lastAchievement = tach;
                    Application.OpenURL(data.webURL);
                }
                else
                {
                    GetAchievementReward(data.id);
                }


            });
        }
    }

    private void GetAchievementReward(long id)
    {
        GetAchievementReward packet = new GetAchievementReward();
        packet.achievementID = id;

        WorldClient.Get().SendPacket(
            Packet.Type.GetAchievementReward,
            packet,
            delegate (Packet packet2)
            {
                // A null reply returns before _lastAchievement is cleared, so the next focus gain
                // tries the claim again.
                if (packet2 == null) return;

                GetAchievementReward.Result info = Utility.Get<GetAchievementReward.Result>(packet2);

                if (string.IsNullOrEmpty(info.message) == false)
                {
                    MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, info.message);
                }

                // Only a successful status reloads the list; any server message is shown either
                // way.
                if (StatusCode.IsSuccess(info.status))
                {
                    // 받기가 되었으면 갱신
                    RequestUpdate();
                }

                _lastAchievement = null;
            }, true);
    }

    public void OnApplicationFocus(bool focusStatus)
    {
        // Losing focus is ignored; only the return to the app can trigger a pending web-URL claim.
        if (focusStatus == false)
            return;

        if (_lastAchievement != null)
        {
            var achievement = ResourceManager.Get().GetAchievementByID(_lastAchievement.id);

            if (achievement == null)
                return;

            GetAchievementReward(_lastAchievement.id);  // 바로 보상요청 함. 완료버튼은 이미 완료된 것에대해서만 보이기 때문
        }
    }

    public override void HandleEvent(GameEvent e)
    {
        base.HandleEvent(e);

        // Socket packets other than megaphone and center-label messages are left to the base
        // class.
        if (e.type == GameEventType.SOCKET_GOT_PACKET)
        {
            Packet pkt = e.args[0] as Packet;
            if (pkt.type == Packet.Type.GotMegaphone)
            {
                GotMegaphone notice = Utility.Get<GotMegaphone>(pkt);
                panelMegaphone.Write(notice.text, Utility.ColorFrom(notice.color));
            }
            else if (pkt.type == Packet.Type.SendCenterLabel)
            {
                SendCenterLabel info = Utility.Get<SendCenterLabel>(pkt);

                ShowCenterText(info.text);
            }
        }
    }

    public void OnGooglePlayAchievement()
    {
        if (Social.localUser.authenticated == false)
            Social.localUser.Authenticate((bool isSuccess) =>
            {
                if (isSuccess)
                    Social.ShowAchievementsUI();
            });
        else
            Social.ShowAchievementsUI();
    }

    public void ShowCenterText(string text)
    {
        panelCenterLabel.SetActive(true);

        // Stops any running fade on the panel without completing it, so a new label restarts the
        // sequence instead of being hidden by the previous timer.
        DOTween.Kill(Utility.Get<CanvasGroup>(panelCenterLabel), false);

        txtCenterLabel.text = text;

        // Fades in over 0.3 s, stays for 4 s, fades out over 0.3 s, then deactivates the panel.
        Utility.Get<CanvasGroup>(panelCenterLabel).DOFade(1f, 0.3f).OnComplete(() =>
        {
            Utility.Get<CanvasGroup>(panelCenterLabel).DOFade(0, 0.3f).SetDelay(4f).OnComplete(() =>
            {
                panelCenterLabel.SetActive(false);
            });
        });
    }

    private void HideCenterText()
    {
        // Same fade-out as the end of ShowCenterText, keeping the panel visible for 4 s first.
        Utility.Get<CanvasGroup>(panelCenterLabel).DOFade(0, 0.3f).SetDelay(4f).OnComplete(() =>
        {
            panelCenterLabel.SetActive(false);
        });
    }

    private void HideCenterTextImmediately()
    {
        panelCenterLabel.SetActive(false);
    }
}
