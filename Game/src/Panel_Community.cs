/*
 * Drives the community side panel shown outside play. Refresh hides the whole panel while the room
 * is playing; otherwise it picks which cells show for the room mode, sets the supply badge, and
 * rebuilds a list of event cells from the login result. The On* handlers are button targets that
 * open popups or call into the game scene. Clicks on event cells go through OnClickEvent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using network;

public class Panel_Community : MonoBehaviour
{
    public GameObject cellCoinSupply;
    public GameObject cellGuestbook;
    public GameObject cellEvent;
    public GameObject cellHideUI;
    public GameObject goSupplyBadge;
    public GameObject prefabEventCell;
    public GameObject panelEvents;

    public CaptureAndSave snapShot;

    public void Awake()
    {
        // Hides the template so only its clones appear in the event list.
        prefabEventCell.SetActive(false);
    }

	public void Refresh()
    {
        var room = MyGameManager.Get().room;
        var myPlayer = MyGameManager.Get().myPlayer;
        // Visibility is set first and then checked, so while the room is playing the panel is
        // hidden and the rest of the refresh is skipped.
        Utility.SetActive(this, !room.isPlaying);
        if (!isActiveAndEnabled)
            return;

        cellCoinSupply.SetActive(room.mode == RoomMode.PLAY || room.mode == RoomMode.WATCH);
        cellEvent.SetActive(room.mode == RoomMode.PLAY || room.mode == RoomMode.WATCH);
        cellGuestbook.SetActive(false);

        cellHideUI.SetActive(room.mode == RoomMode.SANDBOX);

        panelEvents.SetActive(room.mode == RoomMode.PLAY || room.mode == RoomMode.WATCH);

        // The badge shows when the gift level exceeds the value stored in PlayerPrefs, or when
        // supply coins are full. An unset key reads as 0, so any level above 0 counts.
        goSupplyBadge.SetActive(myPlayer.tplayer.@private.coinSupplyGiftLevel > PlayerPrefs.GetInt("COIN_SUPPLY_GIFT_LEVEL") ||
            myPlayer.tplayer.@private.coinSupplyCoinFull);

        var loginResult = MyGameManager.Get().loginResult;
        if (loginResult != null)
        {
            // Clears the event container on each Refresh so rebuilt cells do not pile up beside
            // earlier ones.
            Utility.DestroyAllChildren(prefabEventCell.transform.parent, true);
            foreach(var tevent in loginResult.events)
            {
                if (!tevent.showInLobbyLeft)
                    continue;

                var cell = Utility.Clone(prefabEventCell, true);
                Utility.Get<Text>(cell, "Text").text = tevent.name;
                Utility.SetActive(Utility.Get<Image>(cell, "Badge"), tevent.showBadge);
                Utility.Get<Image>(cell, "Icon").sprite = Utility.LoadResource<Sprite>(Utility.SFormat("Units/EtcObject/event_{0}.png", tevent.type));
                // Each iteration captures its own tevent and cell. A click clears that cell's
                // badge and marks that event object as seen, which keeps its badge off on the next
                // rebuild.
                Utility.Get<Button>(cell).onClick.AddListener(() =>
                {
                    OnClickEvent(tevent);
                    Utility.SetActive(Utility.Get<Image>(cell, "Badge"), false);
                    tevent.showBadge = false;
                });
            }
        }
    }

    public void OnShowSupply()
    {
        MyGameManager.Get().ShowPopup("Popup_CoinSupply");
    }

    public void OnShowGuestbook()
    {
        var popup = MyGameManager.Get().ShowPopup("Popup_Guestbook") as Popup_Guestbook;
        popup.Initialize(Scene_Game.Get().terrain.ownerPlayerID);
    }

    public void OnShowEvent()
    {
        var popup = MyGameManager.Get().ShowPopup("Popup_Menu") as Popup_Menu;
        // Items are kept sorted by localized label, so menu order follows the translated text. Add
        // throws if two labels translate to the same string.
        var items = new SortedDictionary<string, Popup_Menu.Callback>();
        if (MyGameManager.Get().loginResult.enableCoupon)
        {
            items.Add(LocalizerUtility.L("Event_Coupon"), () =>
            {
                MyGameManager.Get().ShowPopup("Popup_Coupon");
            });
        }
        items.Add(LocalizerUtility.L("Event_Checkin"), () =>
        {
            WorldClient.Get().SendPacket(Packet.Type.ShowEventPopup, new ShowEventPopup(), null);
        });
        items.Add(LocalizerUtility.L("Event_FriendRecommendation"), () =>
        {
            MyGameManager.Get().ShowPopup("Popup_FriendRecommendation");
        });
        popup.Initialize(LocalizerUtility.L("Scene_Lobby_Event"), items);
    }

    public void OnHideUI()
    {
        Scene_Game.Get().ShowUI(false);        
    }

    public void OnScreenshot()
    {
        Scene_Game.Get().OnTakeScreenshot();
    }

    void OnClickEvent(TEvent tevent)
    {
        // Only collecting events open a popup; other event types do nothing on click.
        switch(tevent.type)
        {
            case network.EventType.COLLECTING_EVENT:
                {
                    MyGameManager.Get().ShowPopup("Popup_CollectingEvent");
                }
                break;
        }
    }
}
