/*
 * Shop scene controller. Awake subscribes Refresh to ItemManager's Refresh event, and OnDestroy
 * removes that subscription. Start restores purchases, shows the "shop" promotion, opens the NPC
 * dialogue menu, plays music and fills in the currency labels. Menu choices 0 to 2 open a shop of
 * visible items from one shop tab, choice 3 shows text only, and the last choice returns to the
 * lobby. Incoming packets drive megaphone messages and a fading center label, and Escape closes
 * the open popup before it leaves the scene.
 */
using UnityEngine;
using DG.Tweening;
using network;
using System.Linq;
using UnityEngine.UI;

/// <summary>
/// 샵 호출.
/// </summary>

public class Scene_Shop : Scene_Base
{
    private int _shopTab = 0; //상점 탭

    private UIPopup _lastPopup = null;
    private ResourceItem _lastCashItem = null;

    public Transform popup_parent;
    public GameObject panelCenterLabel;
    public Text txtCenterLabel;
    public Text txtLobby;
    public Text txtMyCoin;
    public Text txtMyRuby;
    public Button[] btTab;
	public UITableView table;
	public Panel_Megaphone panelMegaphone;

    public GameObject panelNormal;
    public GameObject panelSpecial;

    public Popup_NPCSay npcSay;

    public override Transform GetPopupParent()
    {
        return popup_parent;
    }

    public override void Awake()
    {
        // Set before base.Awake runs, so the value is already in place during base initialization.
        npcSay.hideInAwake = false;
        base.Awake();

        // Paired with the removal in OnDestroy; without it the manager's event would keep calling
        // Refresh on a destroyed scene.
        ItemManager.Get().Refresh += Refresh;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        ItemManager.Get().Refresh -= Refresh;
    }

    public override void Start()
    {
        base.Start();

        MyGameManager.Get().CheckRestorePurchase();

        //프로모션을 표시한다.
        PlatformManager.Get().ShowPromotion("shop");

        npcSay.typingSound = "fx_temi";
        InitNPCSay();

        PlayMusic("bgm_shop");

        Refresh();
    }

    private void InitNPCSay()
    {
        // Main menu with five options indexed 0 to 4. In every sub-dialogue the single "Leave"
        // option (index 0) calls InitNPCSay again to return here.
        npcSay.Say(string.Empty, LocalizerUtility.L("Scene_Shop_NPCSay_1"),
            new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Buy_Avatar"), LocalizerUtility.L("Scene_Shop_NPCSay_1_Buy_MadAvatar"), LocalizerUtility.L("Scene_Shop_NPCSay_1_Buy_Special"), LocalizerUtility.L("Scene_Shop_NPCSay_1_Chat"), LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
            (selected) =>
            {
                if (selected == 0)
                {
                    npcSay.Say(string.Empty, LocalizerUtility.L("Scene_Shop_NPCSay_2"),
                        new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
                        (selected2) =>
                        {
                            if (selected2 == 0) InitNPCSay();
                        },
                        () =>
                        {
                            // The item list is rebuilt on each call: every resource item whose
                            // shopTab is NORMAL and which is visible.
                            npcSay.ShowShop(ResourceManager.Get().items.Values.ToList().FindAll((x) => x.shopTab == ResourceItem.ShopTab.NORMAL && x.visible));
                        });
                }
                else if (selected == 1)
                {
                    npcSay.Say(string.Empty, LocalizerUtility.L("Scene_Shop_NPCSay_3"),
                        new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
                        (selected2) =>
                        {
                            if (selected2 == 0) InitNPCSay();
                        },
                        () =>
                        {
                            npcSay.ShowShop(ResourceManager.Get().items.Values.ToList().FindAll((x) => x.shopTab == ResourceItem.ShopTab.MAD && x.visible));
                        });
                }
                else if (selected == 2)
                {
                    npcSay.Say(string.Empty, LocalizerUtility.L("Scene_Shop_NPCSay_Special"),
                         new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
                         (selected2) =>
                         {
                             if (selected2 == 0) InitNPCSay();
                         },
                         () =>
                         {
                             npcSay.ShowShop(ResourceManager.Get().items.Values.ToList().FindAll((x) => x.shopTab == ResourceItem.ShopTab.SPECIAL && x.visible));
                         });
                }
                else if (selected == 3)
                {
                    npcSay.Say(string.Empty, LocalizerUtility.L("Scene_Shop_NPCSay_4"),
                        new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
                           (selected2) =>
                           {
                               if (selected2 == 0) InitNPCSay();
                           });
                }
                else
                {
                    // This branch handles index 4 or any other value. It passes no options and no
                    // select handler; its last callback returns to the lobby after 0.5 via
                    // Utility.Run.
                    npcSay.Say(string.Empty, LocalizerUtility.L("Scene_Shop_NPCSay_5"), null, null, () =>
                    {
                        Utility.Run(this, () =>
                        {
                            OnLobby();
                        }, 0.5f);
                    });
                }
            }, null);
    }

    public void OnBingo()
    {
        PlayClick();

        MyGameManager.Get().ShowPopup("Popup_Bingo");
    }

    /// <summary>
    /// 로비로 이동
    /// </summary>
    public void OnLobby()
    {
        PlayClick();

        GoScene("Scene_Lobby");
    }

    /// <summary>
    /// 오퍼월을 보여준다
    /// </summary>
    public void OnFreeRuby()
    {
        PlayClick();

        PlatformManager.ShowOfferwall();
    }

    /// <summary>
    /// 설정 화면
    /// </summary>
    public void OnSetting()
    {
        PlayClick();

        Popup_Settings popup = MyGameManager.Get().ShowPopup("Popup_Settings") as Popup_Settings;
        popup.Initialize(false, false);
    }

    /// <summary>
    /// Friends화면
    /// </summary>
    public void OnFriends()
    {
        PlayClick();

        MyGameManager.Get().ShowPopup("Popup_Friends");
    }

    /// <summary>
    /// 정보 갱신
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();

        MyPlayer player = MyGameManager.Get().myPlayer;
        // Before a player exists, the currency labels keep their current text.
        if (player == null) return;

        // "{0:n0}" adds group separators without decimals, so 1234567 becomes "1,234,567" under an
        // English culture.
        txtMyCoin.text = string.Format("{0:n0}", player.tplayer.@private.gameMoney);
        txtMyRuby.text = string.Format("{0:n0}", player.tplayer.@private.cashMoney);
    }

    /// <summary>
    /// 이 Scene 활성화 시 호출됨.
    /// </summary>
    public void OnEnable()
    {

    }

    /// <summary>
    /// 메가폰 구매
    /// </summary>
    public void OnBuyMegaphone()
    {
        PlayClick();

        ItemManager.Get().BuyMegaphone();
    }

    /// <summary>
    /// 아이템 사용
    /// </summary>
    /// <param name='p'>
    /// P.
    /// </param>
    private void HandleUseItemResult(Packet p)
    {
        // A null packet returns early and leaves the loading indicator showing.
        if (p == null) return;
        MyGameManager.Get().HideLoading();
    }


    /// <summary>
    /// 코인상점 팝업
    /// </summary>
    public void OnAddCoin()
    {
        MyGameManager.Get().ShowPopup("Popup_CoinShop");
    }

    /// <summary>
    /// 루비상점 팝업
    /// </summary>
    public void OnAddRuby()
    {
        MyGameManager.Get().ShowPopup("Popup_RubyShop");
    }

    public override void Update()
    {
        base.Update();

        // Escape first closes an open popup; only with no popup open does it leave for the lobby.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (MyGameManager.Get().isPopupOpening)
                MyGameManager.Get().HidePopup();
            else OnBack();
        }
    }

    public void OnBack()
    {
        OnLobby();
    }

    //이벤트 핸들러
    public override void HandleEvent(GameEvent e)
    {
        base.HandleEvent(e);

        if (e.type == GameEventType.MY_PLAYER_UPDATED) {
            Refresh();
        } else if (e.type == GameEventType.SOCKET_GOT_PACKET) {
            // SOCKET_GOT_PACKET events carry the packet in args[0].
            Packet p = e.args[0] as Packet;
            if (p.type == Packet.Type.GotMegaphone) {
                GotMegaphone r = Utility.Get<GotMegaphone>(p);
				// The packet's color value is converted with Utility.ColorFrom, the same
				// conversion the chat messages use.
				panelMegaphone.Write(r.text, Utility.ColorFrom(r.color));
            } else if (p.type == Packet.Type.SendCenterLabel) {
                SendCenterLabel n = Utility.Get<SendCenterLabel>(p);
                ShowCenterText(n.text);
            }
        }
    }

    /// <summary>
    /// 앱으로 돌아 왔을 때
    /// </summary>
    public void OnApplicationFocus(bool focusStatus)
    {
        // Losing focus does nothing; only regaining it sends an UpdatePlayer request.
        if (focusStatus == false)
            return;

        WorldClient.Get().SendPacket(Packet.Type.UpdatePlayer, new UpdatePlayer());
    }

    public void ShowCenterText(string text)
    {
        panelCenterLabel.SetActive(true);
        // DOKill(false) stops running tweens without completing them, so a new label restarts the
        // sequence instead of an earlier fade-out hiding it.
        panelCenterLabel.GetComponent<CanvasGroup>().DOKill(false);

        txtCenterLabel.text = text;

        // Timeline: fade in over 0.3, hold 4, fade out over 0.3, then deactivate, about 4.6 in
        // all.
        panelCenterLabel.GetComponent<CanvasGroup>().DOFade(1f, 0.3f).OnComplete(() =>
        {
            panelCenterLabel.GetComponent<CanvasGroup>().DOFade(0f, 0.3f).SetDelay(4f).OnComplete(() =>
            {
                panelCenterLabel.SetActive(false);
            });
        });
    }
}
