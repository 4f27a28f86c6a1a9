/*
 * Builds a four-column palette of placeable tile items for the selected category. It shows the
 * player's usable owned items first, then catalog placeholders for items the player does not hold,
 * and drives placing them on the terrain. Start wires the category buttons and subscriptions once.
 * Refresh, which item and player-updated events also trigger, filters, sorts and binds the cells.
 * A click either opens an upgrade, sell or buy popup, or passes install and affordability checks
 * and arms the terrain cursor; OnTilePlaced then sets the tile locally, sends a PutTile packet
 * and, while limits allow, re-arms the cursor one column to the right.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

using ProtoBuf;
using network;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using CreativeSpore.RpgMapEditor;

public class Panel_PutTiles : MonoBehaviour, EventListener
{
	/// <summary>
	/// Filtered owned items followed by placeholders; rebuilt on every Refresh and read by the
	/// table as row * 4 + column.
	/// </summary>
	private List<TItem> items;
	/// <summary>
	/// Stays -1 until Start takes the first id from Tile_Categories; after that only the category
	/// buttons change it.
	/// </summary>
	private int _selectedCategory = -1;
	/// <summary>
	/// The item whose cursor is armed; its cell is dimmed and disabled, and null means no placement
	/// is in progress.
	/// </summary>
	private TItem _selectedTile;
	public UITabManager tabManager;
	public GameObject prefabCategory;
	public GameObject prefabTile;
	public UITableView table;
	/// <summary>
	/// Refresh calls Start first, so this guard lets an early refresh still get the one-time setup
	/// without subscribing twice.
	/// </summary>
	private bool _started = false;
	
	public void Start()
	{
		if (_started)
			return;
		_started = true;
		
		ItemManager.Get().Refresh += Refresh;
		MyGameManager.Get().AddListener(this);

		// The prefabs stay hidden as templates; their clones are the visible buttons.
		prefabTile.SetActive(false);
		prefabCategory.SetActive(false);

		int[] categories = GameData.Get().GetIntArray("Tile_Categories");
		foreach(int n in categories)
		{
			// The first category in the configured array becomes the default.
			if (_selectedCategory < 0)
				_selectedCategory = n;

			GameObject obj = Utility.Clone(prefabCategory);
			obj.Get<Text>("Text").text = LocalizerUtility.L(Utility.SFormat("TileCategory_{0}",n));
			// n is the foreach variable, so each closure keeps its own category id.
			obj.Get<Button>().onClick.AddListener(() =>
			{
				_selectedCategory = n;
				Refresh();
			});
		}

		// Refresh reads myPlayer.tplayer directly, so it is skipped until a player exists.
		MyPlayer myPlayer = MyGameManager.Get().myPlayer;
		if (myPlayer == null)
			return;

		Refresh();
	}
	
	public void OnDestroy()
	{
		// Removes what Start added, so a destroyed panel stops receiving refreshes.
		ItemManager.Get().Refresh -= Refresh;
		MyGameManager.Get().RemoveListener(this);
	}

	public void OnSelectTile()
	{
	}

	public void Refresh()
	{
		// Makes sure setup has run; it returns at once after the first time.
		Start();

		Scene_Game scene = Scene_Game.Get();
		if (scene == null)
			return;

		Terrain2D terrain = scene.terrain;
		if (terrain == null)
			return;

		// Collects the dataIDs the player holds in this category so that no placeholder is added
		// for them later.
		HashSet<long> havingItems = new HashSet<long>();

		long now = Utility.GetTime();
		items = MyGameManager.Get().myPlayer.tplayer.@private.items.FindAll(titem =>
		{
			ResourceItem ritem = ResourceManager.Get().GetItemByID(titem.dataID);
			if (ritem != null && ritem.visible == true && ritem.tileCategory == _selectedCategory)
			{
				// These two ids count as held but are never listed, so they get neither an owned
				// cell nor a placeholder.
				if (titem.dataID == 33001L ||
				    titem.dataID == 33002L)
				{
					havingItems.Add(titem.dataID);
					return false;
				}

				// A TERM item is usable when untilAt is unset (<= 0) or still in the future, and
				// life is -1 or positive; for example, untilAt 0 with life 3 qualifies, but life 0
				// does not.
				bool term = ritem.useType == UseType.TERM &&
					(titem.untilAt <= 0 || titem.untilAt > now) &&
					(titem.life == -1 || titem.life > 0);
				bool count = ritem.useType == UseType.COUNT && titem.count > 0;
				bool upgrade = ritem.useType == UseType.UPGRADE;
				
				if (term || count || upgrade)
				{
					// Copies the catalog order onto the item so that both sorts can use it.
					titem.order = ritem.order;
					havingItems.Add(titem.dataID);
					return true;
				}
			}
			return false;
		}).OrderBy(x => x.order).ToList();
		// Equal life falls back to order, life <= 0 sorts before any positive life, and positive
		// lives go highest first; for example, lives 5, -1, 2 end up as -1, 5, 2.
		items.Sort((x, y) => {

			if (x.life == y.life)
				return x.order.CompareTo(y.order);

			if (x.life <= 0)
				return -1;

			if (y.life <= 0)
				return 1;

			return y.life.CompareTo(x.life);

		});
		
		// Appends a placeholder for every visible catalog entry in the category that is not held,
		// in catalog order, after all owned items.
		foreach(ResourceItem resItem in ResourceManager.Get().items.Values.ToList().FindAll(x => x.visible == true && x.tileCategory == _selectedCategory).OrderBy(x => x.order).ToList())
		{
			if (havingItems.Contains(resItem.id))
				continue;
			
			TItem titem = resItem.GetFakeTItem();
			titem.order = resItem.order;
			items.Add(titem);
		}
		
		
		AutoTileset autoTileset = terrain.autoTileMap.Tileset;
		Material tilesetMaterial = terrain.autoTileMap.Tileset.AtlasMaterial;
		
		foreach(TItem titem in items)
		{
			ResourceItem resItem = ResourceManager.Get().GetItemByID(titem.dataID);
			if (resItem != null)
			{
				Sprite spr = resItem.sprite;
			}
		}

		// The row count is the ceiling of items / 4, so 9 items give 2 + 1 = 3 rows; each row
		// fills the children named 0 to 3.
		table.Initialize((items.Count / 4) + (items.Count % 4 > 0 ? 1 : 0), (row, obj) => {
			for(int i = 0; i < 4; ++i)
			{
				GameObject cell = obj.Get(string.Empty + i);

				// Slots past the last item are hidden, so with 9 items row 2 shows only column 0.
				if (row * 4 + i >= items.Count)
				{
					cell.SetActive(false);
					continue;
				}

				cell.SetActive(true);
				
				TItem titem = items[row * 4 + i];
				ResourceItem resItem = ResourceManager.Get().GetItemByID(titem.dataID);
				
				if (resItem == null)
					continue;
				
				ObscuredString name = resItem.name;
				string buytext = string.Empty;
				bool changedToLife = false;


				Button b = cell.Get<Button>();
				b.interactable = true;

				GameObject warning = cell.Get("Warning");
				warning.SetActive(false);

				if (UseType.TERM == resItem.useType)
				{
					double leftTime = titem.untilAt - Utility.GetTime();

					// Owned TERM items show time or life left, while placeholders show a price or
					// are disabled when they cannot be bought.
					if (havingItems.Contains(titem.dataID) == true)
					{
						b.interactable = true;

						// An untilAt of 0 or less means no expiry: a positive life is shown with
						// the Life icon, otherwise the cell shows unlimited.
						if (titem.untilAt <= 0)
						{
							if (titem.life > 0)
							{
								buytext = Utility.SFormat("{0}", LocalizerUtility.L("Life_F", titem.life));
								changedToLife = true;
							}
							else
							{
								buytext = Utility.SFormat("({0})", LocalizerUtility.L("Day_Unlimited"));
							}
						}
						else
						{
							// Whole days left, truncated; the warning appears at 3 days or fewer.
							int day = (int)(leftTime / Const.SECOND_DAY);
							warning.SetActive(day <= 3);
							buytext = Utility.SFormat("({0})", LocalizerUtility.L("Day_F", day));
						}
					}
					else
					{
						if (resItem.buyable == true)
						{
							buytext = resItem.GetPriceText();
						}
						else
						{
							b.interactable = false;
						}
					}
				}
				else if (UseType.COUNT == resItem.useType)
				{
					// A COUNT cell stays clickable while it has stock, or at zero stock if it is
					// buyable; zero stock and buyable shows the price instead of the count.
					b.interactable = titem.count != 0 || resItem.buyable;
					if (titem.count == 0 && resItem.buyable == true)
					{
						buytext = resItem.GetPriceText();
					}
					else
					{
						buytext = Utility.SFormat("({0})", LocalizerUtility.L("ItemCount_F", titem.count));
					}
				}
				else if (UseType.UPGRADE == resItem.useType)
				{
					buytext = Utility.SFormat("{0} {1}", LocalizerUtility.L(Utility.SFormat("ItemGrade_{0}", titem.grade)), LocalizerUtility.L("ItemLevel_F", titem.level));
				}

				cell.Get<Text>("Name").text = name;
				cell.Get<Text>("Days").text = buytext;
				cell.Get<Image>("Life").SetActive(changedToLife);

				Image imgSprite = cell.Get<Image>("Icon");
				if (resItem.sprite != null)
				{
					imgSprite.sprite = resItem.GetStateSprite(-1, -1, -1, titem.grade);
				}
				else
				{
					imgSprite.sprite = null;
				}
				

				// The cell of the armed item is disabled, and any disabled cell is drawn at half
				// alpha.
				b.interactable &= _selectedTile == null || _selectedTile.dataID != titem.dataID;
				cell.Get<CanvasGroup>().alpha = b.interactable ? 1f : 0.5f;

				// Rows are rebound on each refresh, so old click handlers are cleared before this
				// item's handler is added.
				b.onClick.RemoveAllListeners();
				b.onClick.AddListener(() => OnResTileClicked(resItem, titem));
			}
		});
	}
	
	/// <summary>
	/// Non-putable items open the popup named by resItem.function and stop here. Putable ones must
	/// pass the install limits, and if they are a placeholder, expired or out of stock, they must
	/// be buyable and affordable at their first price before the cursor is armed.
	/// </summary>
	private void OnResTileClicked(ResourceItem resItem, TItem titem)
	{
		if (resItem.putable == false)
		{
			if (resItem.function == "UpgradeItem")
			{
				Popup_UpgradeItem popup = MyGameManager.Get().ShowPopup("Popup_UpgradeItem") as Popup_UpgradeItem;
				popup.Initialize(string.Empty, titem);
			}
			else if (resItem.function == "SellItem")
			{
				Popup_SellItem popup = MyGameManager.Get().ShowPopup("Popup_SellItem") as Popup_SellItem;
				popup.Initialize(titem, null);
			}
			else if (resItem.function == "BuyItem")
			{
				Popup_BuyItem popup = MyGameManager.Get().ShowPopup("Popup_BuyItem") as Popup_BuyItem;
				popup.Initialize(resItem.id, null, titem.level);
			}
			return;
		}

		if (this.CheckMaxInstalls(resItem.id) == false)
			return;

		if (resItem.useType == UseType.COUNT)
		{
			if (titem.count == 0)
			{
				if (resItem.buyable == true && resItem.prices.Count > 0)
				{
					ResourceItem.Price price = resItem.prices[0];
					if (MyGameManager.Get().myPlayer.CheckAffordPrice(price) == false)
						return;
				}
				else
				{
					return;
				}
			}
		}
		else if (resItem.useType == UseType.TERM)
		{
			double leftTime = titem.untilAt - Utility.GetTime();
			// A purchase is needed for a negative id, an elapsed term or spent life.
			if (titem.id < 0 || (titem.untilAt > 0 && leftTime <= 0) || titem.life == 0)
			{
				if (resItem.buyable == true && resItem.prices.Count > 0)
				{
					ResourceItem.Price price = resItem.prices[0];
					if (MyGameManager.Get().myPlayer.CheckAffordPrice(price) == false)
						return;
				}
				else
				{
					return;
				}
			}
		}

		// Arms the cursor with OnTilePlaced as its callback, then refreshes so the chosen cell
		// dims.
		Scene_Game.Get().terrain.SetTileCursor(resItem, null, OnTilePlaced);
		_selectedTile = titem;
		Refresh();
	}

	/// <summary>
	/// Returns false, with an optional alert, when the held land item (grade and level 0 if absent)
	/// does not allow this item, when a positive maxInstalls is already reached on the item's
	/// layer, or when a crop-tile item would exceed the crop cap read from the land item's stat.
	/// </summary>
	private bool CheckMaxInstalls(long dataID, bool showAlert = true )
	{
		ResourceItem resItem = ResourceManager.Get().GetItemByID(dataID);
		MyPlayer myPlayer = MyGameManager.Get().myPlayer;
		Terrain2D terrain = Scene_Game.Get().terrain;

		ResourceItem landResItem = ResourceManager.Get().GetItemByID(31002L);
		TItem landTItem = myPlayer.GetItemByDataID(landResItem.id);
		
		// if 심으려는 작물이 현재 랜드로 구입할수 없는 경우
		if (resItem.CheckBuyLimit(landTItem == null ? 0 : landTItem.grade, landTItem == null ? 0 : landTItem.level) == false)
		{
			if (showAlert == true) MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("System_Farms_Cannot_Crops",
			                            LocalizerUtility.L(Utility.SFormat("ItemGrade_{0}", resItem.buyLimitMin.grade)),
			                            LocalizerUtility.L("ItemLevel_F", resItem.buyLimitMin.level)));
			return false;
		}

		if(resItem.maxInstalls > 0 && terrain.CountDynamicTiles(resItem.tileLayer, (int)resItem.id) >= resItem.maxInstalls)
		{
			if (showAlert == true) MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("Alert_MaxInstalls_Over", resItem.maxInstalls));
			return false;
		}
		
		if (resItem.ContainsTag(Tag.CROP_TILE))
		{
			// Without the land item the cap is 0, so every crop tile is refused.
			int maxCropTileInstalls = landTItem == null ? 0 : (int)landResItem.GetStat(1000, landTItem.grade, landTItem.level);
			if (terrain.CountDynamicTilesByTag(Tag.CROP_TILE) >= maxCropTileInstalls)
			{
				if (showAlert == true) MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L("Alert_CropTile_MaxInstalls_Over", maxCropTileInstalls));
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Any command other than OK, or a missing selection, ends placement and refreshes the list.
	/// </summary>
	private void OnTilePlaced(Terrain2DCursor.Command cmd, IntVector2 tilePos)
	{
		if (cmd != Terrain2DCursor.Command.OK || _selectedTile == null)
		{
			_selectedTile = null;
			Refresh();
			return;
		}

		Terrain2D terrain = Scene_Game.Get().terrain;

		ResourceItem resItem = ResourceManager.Get().GetItemByID(_selectedTile.dataID);
		// Limits are checked again at drop time, since each placement raises the counts.
		if (this.CheckMaxInstalls(resItem.id) == false)
		{
			_selectedTile = null;
			Refresh();
			return;
		}
		
		// Keeps the tile that was at this spot, or an empty TTile, so a failed reply can restore
		// it.
		TTile prevTile = terrain.GetDynamicTile(resItem.tileLayer, tilePos.x, tilePos.y) ?? new TTile();
		// The tile is applied locally before the server answers.
		TTile tile = terrain.SetDynamicTile(resItem.tileLayer, tilePos.x, tilePos.y, (int)resItem.id);
		
		EdgeClient.Get().SendPacket(Packet.Type.PutTile, new PutTile()
		{
			posX = tilePos.x,
			posY = tilePos.y,
			tile = tile,
			layerID = resItem.tileLayer,
			itemID = _selectedTile.id,
		},
		(packet) => 
		{
			// A null packet leaves the local tile as set; on success the server's tile replaces
			// it, and on failure the previous tile is put back.
			if (packet == null)
				return;
			PutTile.Result result = packet.Get<PutTile.Result>();
			if (StatusCode.IsSuccess(result.status))
			{
				terrain.SetDynamicTile(resItem.tileLayer, tilePos.x, tilePos.y, result.tile);
			}
			else
			{
				terrain.SetDynamicTile(resItem.tileLayer, tilePos.x, tilePos.y, prevTile, true, true);
			}
			MyGameManager.Get().HandleCommonStatus(result.status, result.message);
		}, false);


		// Checked without an alert: if another copy fits, the cursor moves one tile to the right
		// for chained placement; otherwise placement ends.
		if (CheckMaxInstalls(resItem.id, false) == true)
		{
			terrain.SetTileCursor(resItem
			                      , terrain.ConvToWorldPos(new IntVector2(tilePos.x + 1, tilePos.y))
			                      , OnTilePlaced);
		}
		else
		{
			_selectedTile = null;
			Refresh();
		}
	}
	
	/// <summary>
	/// A player update may change inventory, so the list is rebuilt.
	/// </summary>
	public void HandleEvent(GameEvent e)
	{
		switch(e.type)
		{
		case GameEventType.MY_PLAYER_UPDATED:
			this.Refresh();
			break;
		}
	}
}
