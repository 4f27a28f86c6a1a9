/*
 * Shows a paged guestbook for one player's farm, acting as its own table delegate. Entries are
 * fetched page by page: binding the last row asks for the next page unless the server reported the
 * end or a request is pending. The input field either posts a new entry or, once _editGuestbookID
 * is set from the entry menu, updates that entry in place. A separate introduction cell shows the
 * farm introduction and can be edited by its owner.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using network;

public class Popup_Guestbook : UIPopup, UIAdvancedTableViewDelegate
{
	private long _playerID;
	private TPlayer _tplayer;
	/// <summary>
	/// Set from the server's ended flag; once true, no further pages are requested until a reset.
	/// </summary>
	private bool _ended;
	/// <summary>
	/// Blocks a second page request while one is pending.
	/// </summary>
	private bool _fetching;

	List<TGuestbook> _guestbooks = new List<TGuestbook>();
	/// <summary>
	/// -1 means the input posts a new entry; a positive id means it edits that entry.
	/// </summary>
	private long _editGuestbookID = -1;

	public UIAdvancedTableView table;
	public Text txtPreview;
	/// <summary>
	/// Measures entry text for row heights; it is created in Initialize before the table is bound
	/// so GetHeightForRow can use it.
	/// </summary>
	TextGenerator _generator;
	public InputField input;
	public Button btSubmit;

	public GameObject cellIntroduction;

	public void Initialize(long playerID)
	{
		_generator = new TextGenerator();
		_playerID = playerID;
		table.Initialize(this);
		RequestUpdate();
	}

	void RequestUpdate(bool reset = false)
	{
		if (reset)
		{
			_guestbooks.Clear();
			_ended = false;
		}
		// The first page sends long.MaxValue as maxID; later pages send the id of the last loaded
		// entry.
		long minID = _guestbooks.Count == 0 ? long.MaxValue : _guestbooks[_guestbooks.Count - 1].id;
		_fetching = true;
		EdgeClient.Get().SendPacket(Packet.Type.GetFarmGuestbook, new GetFarmGuestbook
		{
			playerID = _playerID,
			maxID = minID
		},
		(Packet packet) =>
		{
			// Cleared even when the packet is null, so paging can try again later.
			_fetching = false;
			if (packet == null)
				return;

			var result = packet.Get<GetFarmGuestbook.Result>();
			// New pages are appended, so a reset must clear the list first.
			_guestbooks.AddRange(result.guestbooks);
			_ended = result.ended;
			_tplayer = result.player;
			Refresh();
		}, true);
	}

	public void OnPost()
	{
		string normalized = input.text.Trim();
		// The trimmed text must be longer than three characters: "abc" is rejected and "abcd" is
		// accepted.
		if (normalized.Length <= 3)
		{
			MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("Alert_TextShort"));
			return;
		}

		if (_editGuestbookID <= 0)
		{
			EdgeClient.Get().SendPacket(Packet.Type.PostFarmGuestbook, new PostFarmGuestbook
			{
				playerID = _playerID,
				text = normalized
			},
			(Packet packet) =>
			{
				if (packet == null)
					return;

				var result = packet.Get<PostFarmGuestbook.Result>();
				MyGameManager.Get().HandleCommonStatus(result.status, result.message);
				if (StatusCode.IsSuccess(result.status))
				{
					input.text = string.Empty;
					// Reloads from the first page so the new entry appears in order.
					RequestUpdate(true);
				}
			}, true);
		}
		else
		{
			EdgeClient.Get().SendPacket(Packet.Type.UpdateFarmGuestbook, new UpdateFarmGuestbook
			{
				id = _editGuestbookID,
				text = normalized
			},
			(Packet packet) =>
			{
				if (packet == null)
					return;

				var result = packet.Get<UpdateFarmGuestbook.Result>();
				MyGameManager.Get().HandleCommonStatus(result.status, result.message);
				if (StatusCode.IsSuccess(result.status))
				{
					_editGuestbookID = -1;
					input.text = string.Empty;
					// Replaces the matching entry in place, keeping the loaded pages and scroll
					// data.
					for (int i = 0; i < _guestbooks.Count; i++)
					{
						if (_guestbooks[i].id == result.guestbook.id)
						{
							// Overwrite.
							_guestbooks[i] = result.guestbook;
						}
					}
					Refresh();
				}
			}, true);
		}
	}

	public override void Refresh ()
	{
		base.Refresh ();
		table.ReloadData();
		// The submit label switches to Edit while an entry is being edited.
		Utility.Get<Text>(btSubmit, "Text").text = _editGuestbookID > 0 ? LocalizerUtility.L("Popup_Guestbook_Edit") : LocalizerUtility.L("Popup_Guestbook_Submit");
		// The introduction cell is built from a temporary entry and appears only after a fetch has
		// set _tplayer.
		if (_tplayer != null)
			RefreshCell(new TGuestbook { player = _tplayer, text = Scene_Game.Get().terrain.introduction }, cellIntroduction, true);
	}

	void RefreshCell(TGuestbook data, GameObject obj, bool isIntroduction = false)
	{
		var btPlayer = Utility.Get<Button>(obj, "Unit");
		btPlayer.onClick.RemoveAllListeners();
		btPlayer.onClick.AddListener(() =>
		{
			var popup = MyGameManager.Get().ShowPopup("Popup_PlayerInfo") as Popup_PlayerInfo;
			popup.Initialize(data.player.id);
		});

		ResourceUnit info = ResourceManager.Get().GetUnitByID(data.player.@public.avatarUnitID);
		Utility.Get<AnimatedSprite>(obj, "Unit").resSprite = info != null ? info.resSprite : null;
		Utility.Get<AnimatedSprite>(obj, "Unit").Play("down");

		Utility.Get<Text>(obj, "Name").text = Utility.SFormat("Lv.{0} {1}", data.player.@public.level, data.player.@public.name);
		Utility.Get<Text>(obj, "Name").color = Utility.ColorFrom(data.player.@public.nameColor);
		Utility.Get<Text>(obj, "Text").text = data.text;
		if (Utility.Get<Text>(obj, "Date") != null)
			Utility.Get<Text>(obj, "Date").text = Utility.ToPrettyFormat((int)(Utility.GetTime() - data.createdAt));

		var scene = MyGameManager.Get().scene as Scene_Game;
		Button btBubble = Utility.Get<Button>(obj, "Panel_Bubble");
		btBubble.onClick.RemoveAllListeners();

		// The bubble does something only for the author's own entries or on the viewer's own farm;
		// otherwise it was left with no listeners.
		if (data.player.id == MyGameManager.Get().myPlayer.id || (scene != null && scene.terrain.isMyField))
		{
			if (isIntroduction)
			{
				btBubble.onClick.AddListener(() =>
				{
					var popupInput = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
					popupInput.Initialize(LocalizerUtility.L("Popup_Guestbook_ChangeIntroduction"), (string text) =>
					{
						EdgeClient.Get().SendPacket(Packet.Type.ChangeFarmIntroduction, new ChangeFarmIntroduction
						{
							text = text
						},
						(Packet packet) =>
						{
							if (packet == null)
								return;

							RequestUpdate(true);
							popupInput.Hide();
						}, true);
						// Returning false keeps the input popup open; it is hidden only after the
						// server replies.
						return false;
					});
					// Prefills the current introduction after Initialize.
					popupInput.text = data.text;
				});
			}
			else
			{
				btBubble.onClick.AddListener(() =>
				{
					OnGuestbookMenu(data);
				});
			}
		}

		// The introduction cell has no Editing marker, so only list rows set it.
		if (!isIntroduction)
			Utility.Get(obj, "Editing").SetActive(data.id == _editGuestbookID);
	}

	public void RefreshCellForRow(int section, int row, GameObject obj)
	{
		// Binding the last row starts the next page; with 20 entries loaded, binding row 19 sends
		// a request.
		if(!_ended && row == _guestbooks.Count - 1 && !_fetching)
		{
			RequestUpdate();
		}
		RefreshCell(_guestbooks[row], obj);
	}

	public void RowClicked(int section, int row)
	{
	}

	public int NumberOfSections()
	{
		return 1;
	}

	public int NumberOfRowsInSection(int section)
	{
		return _guestbooks.Count;
	}

	public int PrefabIndexForRow(int section, int row)
	{
		return 0;
	}

	public int GetHeightForRow(int section, int row)
	{
		var data = _guestbooks[row];
		TextGenerationSettings settings = txtPreview.GetGenerationSettings(new Vector2(242f, 0));
		float height = _generator.GetPreferredHeight(data.text, settings) / txtPreview.pixelsPerUnit;
		// Height is max(90, 29 + text + 7 + 12.8); a 60-unit text gives 108.8, which is truncated
		// to 108. The 242 width must match the cell's text width.
		return (int)Mathf.Max(90f, 29f + height + 7f + 12.8f);
	}

	public void OnGuestbookMenu(TGuestbook data)
	{
		var popup = MyGameManager.Get().ShowPopup("Popup_Menu") as Popup_Menu;
		// A SortedDictionary orders the menu by the localized label, so item order can differ by
		// language.
		var items = new System.Collections.Generic.SortedDictionary<string, Popup_Menu.Callback>();
		// Only the author gets Edit; Delete is offered to everyone who can open this menu.
		if (data.player.id == MyGameManager.Get().myPlayer.id)
		{
			items.Add(LocalizerUtility.L("Popup_Guestbook_Menu_Edit"), () =>
			{
				_editGuestbookID = data.id;
				input.text = data.text;
				Refresh();
				input.ActivateInputField();
			});
		}
		items.Add(LocalizerUtility.L("Popup_Guestbook_Menu_Delete"), () =>
		{
			MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Alert_Guestbook_Delete_Confirm"), (int result) =>
			{
				if (result == 1)
				{
					EdgeClient.Get().SendPacket(Packet.Type.DeleteFarmGuestbook, new DeleteFarmGuestbook
					{
						id = data.id
					},
					(Packet packet) =>
					{
						if (packet == null)
							return;

						var deleteResult = packet.Get<DeleteFarmGuestbook.Result>();
						MyGameManager.Get().HandleCommonStatus(deleteResult.status, deleteResult.message);
						if (StatusCode.IsSuccess(deleteResult.status))
						{
							// The entry is removed locally and the table refreshed without
							// refetching.
							_guestbooks.Remove(data);
							Refresh();
						}
					}, false);
				}
			}, false);
		});
		popup.Initialize(LocalizerUtility.L("Popup_Guestbook_Menu"), items);
	}

	public override void HandleEvent(GameEvent e)
	{
		base.HandleEvent(e);

		if(e.type == GameEventType.SOCKET_GOT_PACKET)
		{
			Packet packet = e.args[0] as Packet;
			// Refreshes when a PostFarmGuestbookResult packet arrives through the socket event.
			if (packet.type == Packet.Type.PostFarmGuestbookResult)
			{
				Refresh();
			}
		}
	}
}
