/*
 * Shows an NPC's line of dialogue with a typewriter effect, then optional reply buttons, and can
 * open a shop list beneath it. Say starts one DOTween tween keyed on the _chatSaying object. The
 * tween's OnKill callback runs when typing ends or when OnTouch skips it, and it prints the full
 * text and builds the reply buttons. _says counts Say calls so that an older tween's callback is
 * ignored once a newer line has begun. The shop table labels each item's button with a price or
 * the owned item's state, then sends a use or buy packet, and HandleBuyItemResult applies the
 * returned player data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

using UnityEngine.UI;
using UnityEngine.Events;

public class Popup_NPCSay : UIPopup
{
	public delegate void SelectionCallback (int selected);

	/// <summary>
	/// Set by each Say call and invoked with the chosen button's zero-based index.
	/// </summary>
	SelectionCallback _selectionCallback;

	/// <summary>
	/// Reply button clones; destroyed and cleared by RemoveAllSelections.
	/// </summary>
	List<GameObject> _selections = new List<GameObject> ();

	/// <summary>
	/// While true, a touch after typing ends does not send a reply, so the player must pick a
	/// button instead.
	/// </summary>
	bool _hasSelections;

	/// <summary>
	/// Blocks a second reply or selection until the next Say resets it to false.
	/// </summary>
	bool _loading;

	/// <summary>
	/// Incremented by each Say, so a tween callback can tell whether its line is still the current
	/// one.
	/// </summary>
	int _says;

	/// <summary>
	/// Private tween target, letting Kill and IsTweening address only the typing tween.
	/// </summary>
	readonly object _chatSaying = new object();

	public Text txtChatText;

	public GameObject prefabSelection;

	public Image imgTouchIcon;

	public UITableView tableShop;

	public string typingSound;

	public override void Awake ()
	{
		base.Awake ();

		prefabSelection.SetActive (false);

		Utility.SetActive (tableShop, false);

		txtChatText.text = string.Empty;

		// The touch icon starts at 0.2 alpha and fades to 1 over one second, bouncing back and
		// forth forever.
		imgTouchIcon.color = new Color 	(1f, 1f, 1f, 0.2f);

		imgTouchIcon.DOFade (1f, 1f).SetLoops (-1, LoopType.Yoyo);
	}

	public void OnTouch ()
	{
		// A touch during typing kills the tween with complete set to true, which fires OnKill at
		// once and shows the whole line. Only a later touch can reply.
		if (DG.Tweening.DOTween.IsTweening (_chatSaying)) {
			DG.Tweening.DOTween.Kill (_chatSaying, true); // make a callback
			return;
		}
		if (_hasSelections || _loading) {
			return;
		}
		SendReply ();
	}

	void SendReply (int result = 0)
	{
		if (_loading) {
			return;
		}

		_loading = true;
	}

	/// <summary>
	/// Also clears _hasSelections, so a touch can reply again once the buttons are gone.
	/// </summary>
	void RemoveAllSelections ()
	{
		foreach (var item in _selections) {
			Destroy (item);
		}

		_selections.Clear ();

		_hasSelections = false;
	}

	public void Say (string name, string text, string[] selections, SelectionCallback callback = null, System.Action onTypyingComplete = null)
	{
		Utility.SetActive (imgTouchIcon, false);

		gameObject.SetActive (true);

		RemoveAllSelections ();

		_loading = false;

		_hasSelections = selections != null && selections.Length > 0;

		_selectionCallback = callback;

		Utility.SetActive (tableShop, false);

		txtChatText.text = string.Empty;

		// The counter is raised before the old tween is killed. The killed tween's OnKill then
		// sees a mismatched number and skips writing its stale text or buttons.
		int say = ++_says;

		DG.Tweening.DOTween.Kill (_chatSaying);
	
		int prevIndex = 0;

		// Tweens v from 0 to text.Length at 0.05 seconds per character, so a 40-character line
		// takes 2 seconds. The typing sound plays once per new index and never on a space.
		DOTween.To (delegate(float v) {

			if (txtChatText) {

				if (prevIndex != (int)v && !string.IsNullOrEmpty (typingSound) && (int)v < text.Length && text [(int)v] != ' ') {

					AudioController.Play (typingSound);

					prevIndex = (int)v;
				}

				// For "Hi there" at v = 2.4, shown = min(3, 8) = 3, so "Hi " is visible and the
				// rest sits inside a fully transparent color tag. This keeps the line's layout
				// steady while it types.
				int shown = Mathf.Min ((int)(v + 1f), text.Length);

				txtChatText.text = text.Substring (0, shown) + "<color=#00000000>" + text.Substring	(shown) + "</color>";
			}
		}, 0f, text.Length, text.Length * 0.05f).SetEase (Ease.Linear).SetTarget (_chatSaying).SetAutoKill (true).OnKill (delegate() {

			// Skips the callback if the popup was destroyed or a newer Say has started.
			if (!this || say != _says)
				return;

			txtChatText.text = text;

			// The touch icon appears only when there are no replies to choose.
			Utility.SetActive (imgTouchIcon, selections == null || selections.Length == 0);

			if (onTypyingComplete != null)
				onTypyingComplete ();

			if (selections == null)
				return;

			int index = 0;

			foreach (string s in selections) {

				// Copies the counter per iteration so each button's listener keeps its own index
				// rather than the final count.
				int selectedIndex = index++;

				var go = Utility.Clone (prefabSelection);

			
				_selections.Add (go);

				Utility.Get<Text> (go, "Text").text = s;

				var button = Utility.Get<Button> (go);

				button.onClick.RemoveAllListeners ();

				button.onClick.AddListener (delegate {

					PlayClick ();

					// Buttons are removed before the _loading check, so a repeated click still
					// clears them but fires the callback at most once.
					RemoveAllSelections ();

					if (_loading) {
						return;
					}

					_loading = true;

					if (_selectionCallback != null) {
						_selectionCallback (selectedIndex);
					}
				});
			}
		});
	}

	public void ShowShop (List<ResourceItem> items)
	{
		StartCoroutine (_ShowShop (items));
	}

	IEnumerator _ShowShop (List<ResourceItem> items)
	{
		// Waits two frames before showing and filling the table.
		yield return null;
		yield return null;

		Utility.SetActive (tableShop, true);

		tableShop.transform.SetAsLastSibling ();

		tableShop.Initialize (items.Count, delegate(int index, GameObject obj) {

			var data = items[index];

			var buyBt = Utility.Get<Button>(obj, "Buy");

			Utility.Get<Text>(obj, "Name").text = data.name;

			Utility.Get<Text>(obj, "Desc").text = data.desc;

			//render icon
			var imgIcon = Utility.Get<Image>(obj, "Icon");
			var aniIcon = Utility.Get<AnimatedSprite>(obj, "Icon");

			if(data.unit != null) {

				aniIcon.enabled = true;
				aniIcon.resSprite = data.unit.resSprite;
				aniIcon.Play("down");

			}
			else {

				aniIcon.enabled = false;
				imgIcon.sprite = data.sprite;
			}

			//render button

			Utility.SetActive(buyBt, true);

			buyBt.onClick.RemoveAllListeners();

			// Captured by this cell's click listener to choose between UseItem and BuyItem.
			var hasItem = false;

			network.TItem titem = MyGameManager.Get().myPlayer.GetItemByDataID(data.id);

			// Treated as not owned when no item with this data id exists or the player does not
			// hold it. The button shows the first price, or is hidden when there is none.
			if(titem == null || !MyGameManager.Get().myPlayer.HasItem(titem.id)) {

				if(data.prices.Count >= 1) {
					Utility.Get<Text>(buyBt, "Text").text = Utility.SFormat("{0}\n{1}", data.prices[0].itemText, data.prices[0].priceText);
				}
				else {
					Utility.SetActive(buyBt, false);
				}
			}
			else {

				hasItem = true;

				if(MyGameManager.Get().myPlayer.IsEquipped(titem.id)) {
					Utility.Get<Text>(buyBt, "Text").text = LocalizerUtility.L("Scene_Shop_Using");
				}
				else if(titem.untilAt <= 0) {
					Utility.Get<Text>(buyBt, "Text").text = LocalizerUtility.L("Infinite");
				}
				else {
					// Days left are truncated by the integer cast: 2.9 days shows as 2.
					Utility.Get<Text>(buyBt, "Text").text = LocalizerUtility.L("String_DayLeft", (int)((titem.untilAt - Utility.GetTime())/Const.SECOND_DAY));
				}
			}

			buyBt.onClick.AddListener(delegate {

				if(hasItem) {
					UseItem(titem);
				}
				else {
					BuyItem(data);
				}
			});

		}, null);

		tableShop.ScrollsToTop();
	}

	/// <summary>
	/// Sends a UseItem packet for the owned item and passes the reply's status and message to the
	/// common status handler.
	/// </summary>
	void UseItem (network.TItem titem)
	{
		WorldClient.Get().SendPacket(network.Packet.Type.UseItem,
			new network.UseItem()
			{
				itemID = titem.id
			},
			delegate(network.Packet packet) {

				var result = Utility.Get<network.UseItemResult>(packet);

				MyGameManager.Get().HandleCommonStatus(result.status, result.message);
			});
	}

	/// <summary>
	/// Chooses the purchase flow from resItem.function. A non-empty value not listed here does
	/// nothing, and the clan name change needs an existing clan name.
	/// </summary>
	void BuyItem (ResourceItem resItem)
	{
		string alert = LocalizerUtility.L("Scene_Shop_BuyItem", resItem.name);
		MyPlayer player = MyGameManager.Get().myPlayer;

		if(resItem.function == "ChangeName") {

			var popup = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
			// Kept so HandleBuyItemResult can hide this input popup after a successful purchase.
			_lastPopup = popup;
			popup.okText = resItem.GetPriceText(1, 0);

			popup.Initialize(LocalizerUtility.L("Alert_ChangeName"), delegate(string text) {

				WorldClient.Get().SendPacket(network.Packet.Type.BuyChangeName,
					new network.BuyChangeName()
					{
						itemID = resItem.id,
						name = text
					},
					HandleBuyItemResult);

				return false;

			}, 7);
			popup.text = player.tplayer.@public.name;
		}
		else if(resItem.function == "ChangeNameColor") {

			var popup = MyGameManager.Get().ShowPopup("Popup_ColorInput") as Popup_ColorInput;
			_lastPopup = popup;
			popup.okText = resItem.GetPriceText(1, 0);

			popup.Initialize(LocalizerUtility.L("Alert_ChangeNameColor"), Utility.SFormat("Lv.{0} {1}", player.tplayer.@public.level, player.tplayer.@public.name), delegate(Color32 c) {
				
				WorldClient.Get().SendPacket(network.Packet.Type.BuyChangeNameColor,
					new network.BuyChangeNameColor()
					{
						itemID = resItem.id,
						color = c.ToColor()
					},
					HandleBuyItemResult);
				
				return false;
			});
		}
		else if(resItem.function == "ChangeRandomNameColor") {

			var popup = MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Scene_Shop_BuyItem", resItem.name), delegate(int result) {

				if(result > 0) {

					WorldClient.Get().SendPacket(network.Packet.Type.BuyChangeNameColor,
						new network.BuyChangeNameColor()
						{
							itemID = resItem.id,
							color = Utility.GetRandomColor().ToColor()
						},
						HandleBuyItemResult);
				}
			}, false);

			// The yes button's translator is disabled before the price text is written into the
			// label.
			var text = popup.btYes.Get<Text>("Text");

			if(text != null) {
				text.Get<UITranslator>().enabled = false;
				text.text = resItem.GetPriceText(1, 0);
			}

		}
		else if(resItem.function == "ChangeRainbowNameColor") {

			var popup = MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Scene_Shop_BuyItem", resItem.name), delegate(int result) {

				if(result > 0) {

					network.BuyChangeNameColor proto = new network.BuyChangeNameColor();

					proto.itemID = resItem.id;
					// Random.Range with int bounds excludes the upper value, so the random part is
					// below 0xffffff before the fixed constant is added.
					proto.color = (uint)(UnityEngine.Random.Range(0, 0xffffff) + 0xFE000000);

					WorldClient.Get().SendPacket(network.Packet.Type.BuyChangeNameColor, proto, HandleBuyItemResult);
				}
			}, false);
				
			var text = popup.btYes.Get<Text>("Text");

			if(text != null) {
				text.Get<UITranslator>().enabled = false;
				text.text = resItem.GetPriceText(1, 0);
			}
				
		}
		else if(resItem.function == "ChangeClanName") {

			if(!string.IsNullOrEmpty(player.tplayer.@public.clanName)) {

				var popup = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
				_lastPopup = popup;
				popup.okText = resItem.GetPriceText(1, 0);

				popup.Initialize(LocalizerUtility.L("Alert_ChangeClanName"), delegate(string text) {
					
					WorldClient.Get().SendPacket(network.Packet.Type.BuyChangeClanName,
						new network.BuyChangeClanName()
						{
							itemID = resItem.id,
							name = text
						},
						HandleBuyItemResult);
					
					return false;
					
				}, 8);
				popup.text = player.tplayer.@public.clanName;
			}

		}
		else if(resItem.function == "ChangeRandomClanNameColor") {

			var popup = MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Scene_Shop_BuyItem", resItem.name), delegate(int result) {

				if(result > 0) {
					
					WorldClient.Get().SendPacket(network.Packet.Type.BuyChangeClanNameColor,
						new network.BuyChangeClanNameColor()
						{
							itemID = resItem.id,
							color = Utility.GetRandomColor().ToColor()
						},
						HandleBuyItemResult);
				}
			}, false);
			
			var text = popup.btYes.Get<Text>("Text");
			
			if(text != null) {
				text.Get<UITranslator>().enabled = false;
				text.text = resItem.GetPriceText(1, 0);
			}
			
		}
		else if(resItem.function == "ChangeRainbowClanNameColor") {

			var popup = MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Scene_Shop_BuyItem", resItem.name), delegate(int result) {
				
				if(result > 0) {
					
					network.BuyChangeClanNameColor proto = new network.BuyChangeClanNameColor();
					
					proto.itemID = resItem.id;
					proto.color = (uint)(UnityEngine.Random.Range(0, 0xffffff) + 0xFE000000);
					
					WorldClient.Get().SendPacket(network.Packet.Type.BuyChangeClanNameColor, proto, HandleBuyItemResult);
				}
			}, false);
			
			var text = popup.btYes.Get<Text>("Text");
			
			if(text != null) {
				text.Get<UITranslator>().enabled = false;
				text.text = resItem.GetPriceText(1, 0);
			}
		}
		else if(string.IsNullOrEmpty(resItem.function)) {

			MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, alert, delegate(int result) {
				
				// A result of 0 cancels; any other value sends the plain BuyItem packet.
				if(result == 0) {
					return;
				}
				
				WorldClient.Get().SendPacket(network.Packet.Type.BuyItem,
					new network.BuyItem()
					{
						itemID = resItem.id
					},
					HandleBuyItemResult);
			}, false);
		}
	}

	/// <summary>
	/// The input or color popup opened by the last purchase flow that needs it, cleared once a
	/// purchase succeeds.
	/// </summary>
	UIPopup _lastPopup;

	public override void HandleEvent (GameEvent e)
	{
		base.HandleEvent (e);

		// Reloads the visible shop when the player changes, so owned, equipped and days-left
		// labels stay current.
		if (e.type == GameEventType.MY_PLAYER_UPDATED) {

			if (tableShop.isActiveAndEnabled) {
				tableShop.ReloadData ();
			}
		}

	}

	public void HandleBuyItemResult (network.Packet p)
	{
		// A null packet returns before the loading indicator is hidden.
		if (p == null) {
			return;
		}

		network.BuyItemResult result = Utility.Get<network.BuyItemResult> (p);

		MyGameManager.Get ().HandleCommonStatus (result.status, result.message);

		MyGameManager.Get ().HideLoading ();

		if (StatusCode.IsSuccess (result.status)) {

			if (_lastPopup) {
				
				_lastPopup.Hide();
				_lastPopup = null;
			}

			// On success the server's player data replaces the local copy.
			MyGameManager.Get().myPlayer.tplayer = result.player;
		}
	}
}
