/*
 * Keeps a 2D field of 32-pixel tiles that comes from one of two sources: a map file loaded by Load
 * and drawn with three rebuilt meshes, or a server field handled by HandleTField, decoded from
 * compressed protobuf and drawn through an AutoTileMap. Per-cell item data lives in tfieldLayers,
 * stored row by row at index y*width+x, and SetDynamicTile sends each change either to an autotile
 * index or to a pooled ItemTile sprite held in itemTiles. In every LateUpdate, UpdateTiles
 * compares the camera's tile-snapped origin and the tone with their last values. Only when one of
 * them changes does it recycle off-screen item renderers, attach on-screen ones and rebuild the
 * meshes; ForceRefresh makes the next check fail. Collision queries combine map movability,
 * autotile collision, BLOCKED item tags and field size limits.
 */
using CreativeSpore.RpgMapEditor;
using DG.Tweening;
using network;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Terrain2D : MonoBehaviour, TouchListener
{
	/// <summary>
	/// One placed item on a tile cell; it owns a pooled renderer only while listed in the terrain's
	/// _visibleItemTiles.
	/// </summary>
	public class ItemTile
	{
		public int layerID;

		public int tileX;

		public int tileY;

		/// <summary>
		/// World position returned by the renderer's Initialize; UpdateTiles uses it to decide
		/// whether the tile is still near the view.
		/// </summary>
		public Vector2 position;

		public TTile ttile;

		public ResourceItem data;

		public ItemTileRenderer renderer;

		/// <summary>
		/// Sprite bounds cached when the renderer is attached, used by OnTouchClick for hit
		/// testing.
		/// </summary>
		public UnityEngine.Bounds bounds;

		public ItemTile(int layerID, int tileX, int tileY, TTile ttile)
		{
			this.ttile = ttile;
			this.layerID = layerID;
			this.tileX = tileX;
			this.tileY = tileY;
			data = ResourceManager.Get().GetItemByID(ttile.dataID);
		}

		public void Refresh(Terrain2D terrain, TTile ttile)
		{
			this.ttile = ttile;
			// A null tile or an unknown item ID leaves data null, and the renderer is then
			// released below.
			data = ((ttile != null) ? ResourceManager.Get().GetItemByID(ttile.dataID) : null);
			if (data != null)
			{
				// Does nothing when a renderer is already attached, so the Initialize below is
				// what redraws an existing renderer with the new item.
				AttachRenderer(terrain);
				position = renderer.Initialize(this, terrain.ConvToWorldPos(new IntVector2(tileX, tileY)));
				bounds = renderer.aniSprite.renderer.bounds;
			}
			else
			{
				DetachRenderer(terrain);
			}
		}

		public void AttachRenderer(Terrain2D terrain)
		{
			// Makes the call idempotent, so UpdateTiles can call it for every visible cell without
			// listing a tile twice.
			if (renderer)
			{
				return;
			}
			renderer = terrain.GetItemTileRenderer(this);
			terrain._visibleItemTiles.Add(this);
			position = renderer.Initialize(this, terrain.ConvToWorldPos(new IntVector2(tileX, tileY)));
			bounds = renderer.aniSprite.renderer.bounds;
		}

		public void DetachRenderer(Terrain2D terrain)
		{
			if (renderer)
			{
				// Returns the renderer to the object pool and unlists the tile; itemTiles still
				// holds the ItemTile, so it can be attached again later.
				ObjectPoolController.Destroy(renderer.gameObject);
				terrain._visibleItemTiles.Remove(this);
				renderer = null;
			}
		}
	}

	public UnityEngine.Material tileMaterial;

	public FollowCamera followCamera;

	public PhysicsMaterial2D physicsMaterial;

	/// <summary>
	/// Three meshes matching map layers 0 to 2, with sorting orders that mirror the autotile layers
	/// built in HandleTField.
	/// </summary>
	private MeshFilter[] _filters;

	private MeshRenderer[] _renderers;

	private MapData _mapData;

	public TFieldData tfieldData;

	private List<GameObject> _mapObjects = new List<GameObject>();

	/// <summary>
	/// Starts at float.MinValue so the first UpdateTiles can never match it and always builds.
	/// </summary>
	private Vector2 _viewportXY = new Vector2(float.MinValue, float.MinValue);

	private Rect _cameraBounds = new Rect(0f, 0f, 0f, 0f);

	/// <summary>
	/// Scratch lists reused for every mesh rebuild; _indices only ever grows and is shared by all
	/// three meshes.
	/// </summary>
	private List<Vector3> _verts = new List<Vector3>();

	private List<Vector2> _uvs = new List<Vector2>();

	private List<int> _indices = new List<int>();

	public List<TFieldLayer> tfieldLayers = new List<TFieldLayer>();

	public long ownerPlayerID;

	public string introduction;

	private int _width;

	private int _height;

	private int _id;

	private string _name;

	private int _flags;

	public ResourceMap resMap;

	/// <summary>
	/// Set by the cameraBounds setter; nothing in this class clears it, so once bounds are set by
	/// hand the follow camera's rectangle is no longer used.
	/// </summary>
	private bool _manuallySetCameraBounds;

	private float _loadedAt;

	private Vector4 _currentTone;

	public Vector4 tone;

	public AutoTileMap autoTileMap;

	public GameObject autoTileMapRenderer;

	public Terrain2DCursor tileCursor;

	public FollowCamera camera;

	public Terrain2DLocker terrainLocker;

	public GameObject prefabItemTile;

	/// <summary>
	/// Item tiles that currently hold a renderer; UpdateTiles culls this list and OnTouchClick
	/// hit-tests it.
	/// </summary>
	private List<ItemTile> _visibleItemTiles = new List<ItemTile>();

	/// <summary>
	/// Indexed [x, y] with the same y as tfieldLayers; reallocated by Load and HandleTField to
	/// match the map size.
	/// </summary>
	private ItemTile[,] itemTiles;

	public int width => _width;

	public int height => _height;

	/// <summary>
	/// Returns null for an out-of-range layer or cell, or for a slot whose id is empty or whose
	/// dataID is 0, so callers only see placed items.
	/// </summary>
	public TTile GetDynamicTile(int layer, int x, int y)
	{
		if (layer < 0 || layer >= tfieldLayers.Count || x < 0 || x >= _width || y < 0 || y >= _height)
		{
			return null;
		}
		TTile tTile = tfieldLayers[layer].tiles[y * _width + x];
		if (string.IsNullOrEmpty(tTile.id) || tTile.dataID == 0L)
		{
			return null;
		}
		return tTile;
	}

	/// <summary>
	/// Wraps the item ID in a fresh TTile with no id; the overload below assigns a GUID when the
	/// item is a TILE.
	/// </summary>
	public TTile SetDynamicTile(int layer, int x, int y, int itemID, bool refreshTile = true, bool forced = false)
	{
		return SetDynamicTile(layer, x, y, new TTile
		{
			dataID = itemID
		}, refreshTile, forced);
	}

	/// <summary>
	/// A null source, or an item whose type is not TILE, clears the cell: the source is stored as
	/// is and the visuals are removed. For a TILE item, the change is applied only if the stored
	/// reference differs or forced is true. Returns the stored tile, or null when the cell was
	/// cleared or rejected.
	/// </summary>
	public TTile SetDynamicTile(int layer, int x, int y, TTile srcTile, bool refreshTile = true, bool forced = false)
	{
		ResourceItem resourceItem = ((srcTile != null && srcTile.dataID > 0) ? ResourceManager.Get().GetItemByID(srcTile.dataID) : null);
		if (layer < 0 || layer >= tfieldLayers.Count || x < 0 || x >= _width || y < 0 || y >= _height)
		{
			return null;
		}
		TTile tTile = tfieldLayers[layer].tiles[y * _width + x];
		if (resourceItem == null || resourceItem.type != "TILE")
		{
			tTile = (tfieldLayers[layer].tiles[y * _width + x] = srcTile);
			if (layer == TileLayer.BackEvent)
			{
				// The BackEvent layer keeps autotile 128 on cells at or beyond minWidth/minHeight
				// and -1 below them, matching the fill built in HandleTField. The autotile map
				// counts rows from the other end, hence _height - y - 1.
				autoTileMap.SetAutoTile(x, _height - y - 1, (x >= tfieldData.minWidth && y >= tfieldData.minHeight) ? 128 : (-1), layer, refreshTile);
			}
			else if (layer < 3)
			{
				autoTileMap.SetAutoTile(x, _height - y - 1, -1, layer, refreshTile);
			}
			else if (layer == TileLayer.Building)
			{
				PutItemTile(x, y, null);
			}
			return null;
		}
		if (tTile != srcTile || forced)
		{
			// An item placed on a layer other than its own tileLayer empties the slot rather than
			// storing it.
			if (layer != resourceItem.tileLayer)
			{
				tfieldLayers[layer].tiles[y * _width + x] = new TTile();
				return null;
			}
			if (string.IsNullOrEmpty(srcTile.id))
			{
				srcTile.id = Guid.NewGuid().ToString();
			}
			tTile = (tfieldLayers[layer].tiles[y * _width + x] = srcTile);
			// Items with no sprite but a valid tileID are drawn as autotiles; all others become
			// ItemTile sprites on the scene's terrain.
			if (resourceItem.resSprite == null && resourceItem.tileID >= 0)
			{
				autoTileMap.SetAutoTile(x, _height - y - 1, resourceItem.tileID, resourceItem.tileLayer, refreshTile);
			}
			else
			{
				Scene_Game.Get().terrain.PutItemTile(x, y, tTile);
			}
		}
		return tTile;
	}

	/// <summary>
	/// Counts slots in a single layer whose dataID equals itemID; a layer index past the end gives
	/// 0.
	/// </summary>
	public int CountDynamicTiles(int layer, int itemID)
	{
		int num = 0;
		if (layer >= tfieldLayers.Count)
			return num;
		foreach (TTile tTile in tfieldLayers[layer].tiles)
		{
			if (tTile != null && tTile.dataID == itemID)
			{
				num++;
			}
		}
		return num;
	}

	public int CountDynamicTilesByTag(Tag tag)
	{
		// Collects the IDs of every resource item that carries the tag, then counts matching slots
		// across all layers.
		HashSet<int> tiles = new HashSet<int>(from x in ResourceManager.Get().items.Values.ToList().FindAll((ResourceItem x) => x.ContainsTag(tag))
			select (int)x.id);
		int num = 0;
		foreach (TFieldLayer tfieldLayer in tfieldLayers)
		{
			foreach (TTile tTile in tfieldLayer.tiles)
			{
				if (tTile != null && tiles.Contains((int)tTile.dataID))
				{
					num++;
				}
			}
		}
		return num;
	}

	public void SetTileCursor(ResourceItem resTile, Vector2? tilePos = null, Terrain2DCursor.OnPlacedCallback callback = null)
	{
		tileCursor.Initialize(resTile, tilePos, callback);
	}

	private TFieldLayer GetLayerByID(int id)
	{
		foreach (TFieldLayer tfieldLayer in tfieldLayers)
		{
			if (tfieldLayer.id == id)
			{
				return tfieldLayer;
			}
		}
		return null;
	}

	public string name
	{
		get
		{
			return _name;
		}
		set
		{
			_name = value;
		}
	}

	/// <summary>
	/// Takes an item renderer from the pool; any exception during instantiation yields null.
	/// </summary>
	private ItemTileRenderer GetItemTileRenderer(ItemTile itemTile)
	{
		try
		{
			GameObject gameObject = ObjectPoolController.Instantiate(prefabItemTile);
			gameObject.SetActive(value: true);
			return Utility.Get<ItemTileRenderer>(gameObject);
		}
		catch (Exception)
		{
			return null;
		}
	}

	private void PopAllItemTiles()
	{
		// Iterates over a copy because DetachRenderer removes entries from _visibleItemTiles.
		foreach (ItemTile itemTile in _visibleItemTiles.ToArray())
		{
			itemTile.DetachRenderer(this);
		}
		_visibleItemTiles.Clear();
	}

	public Rect cameraBounds
	{
		get
		{
			return _cameraBounds;
		}
		set
		{
			_cameraBounds = value;
			_manuallySetCameraBounds = true;
		}
	}

	public bool HasFlags(int flag)
	{
		return (_flags & flag) != 0;
	}

	/// <summary>
	/// Map size in pixels at 32 pixels per tile; a 20×15 map gives a 640×480 rectangle.
	/// </summary>
	public Rect mapBounds => new Rect(0f, 0f, _width * 32, _height * 32);

	public bool isMyField => MyGameManager.Get().myPlayer.id == ownerPlayerID;

	public void Awake()
	{
		autoTileMap.MapData = null;
		// Builds three dynamic meshes, each on its own child object on the terrain layer. Their
		// sorting orders are -32767, -32766, and 400 on Terrain_Top, so layer 2 draws above units.
		_filters = new MeshFilter[3];
		_renderers = new MeshRenderer[3];
		for (int i = 0; i < 3; i++)
		{
			Mesh mesh = new Mesh();
			mesh.subMeshCount = 3;
			mesh.MarkDynamic();
			GameObject gameObject = new GameObject(string.Empty + i);
			gameObject.layer = Scene_Game.layerTerrain;
			gameObject.transform.SetParent(base.transform);
			_renderers[i] = gameObject.AddComponent<MeshRenderer>();
			_filters[i] = gameObject.AddComponent<MeshFilter>();
			_filters[i].sharedMesh = mesh;
			_renderers[i].useLightProbes = false;
			_renderers[i].castShadows = false;
			_renderers[i].receiveShadows = false;
			if (i == 0)
			{
				_renderers[i].sortingOrder = -32767;
			}
			else if (i == 1)
			{
				_renderers[i].sortingOrder = -32766;
			}
			else if (i == 2)
			{
				_renderers[i].sortingOrder = 400;
				_renderers[i].sortingLayerName = "Terrain_Top";
			}
		}
		SetTileCursor(null);
		tileCursor.PreInit();
	}

	public void Start()
	{
		// Registers for touch input with the value 1000; OnDestroy removes the listener.
		followCamera.AddListener(1000, this);
	}

	public void OnDestroy()
	{
		followCamera.RemoveListener(this);
	}

	/// <summary>
	/// Each quad i gets six indices forming triangles (4i+2, 4i+1, 4i) and (4i+3, 4i+2, 4i). The
	/// first `verts` entries are returned, and UpdateTiles passes six per emitted quad. For
	/// example, 2 quads give 12 indices covering vertices 0 to 7.
	/// </summary>
	public int[] ReserveBuffers(int verts)
	{
		if (_indices.Count / 6 < verts / 4)
		{
			int count = _indices.Count / 6;
			for (int i = count; i < verts; i++)
			{
				_indices.AddRange(new int[6]
				{
					i * 4 + 2,
					i * 4 + 1,
					i * 4,
					i * 4 + 3,
					i * 4 + 2,
					i * 4
				});
			}
		}
		return _indices.GetRange(0, verts).ToArray();
	}

	private void LateUpdate()
	{
		UpdateTiles();
	}

	public bool OnTouchBegan(int touchID, Vector2 pt)
	{
		return false;
	}

	public bool OnTouchMoved(int touchID, Vector2 pt)
	{
		return false;
	}

	public bool OnTouchRawMoved(int touchID, Vector2 pt)
	{
		return false;
	}

	public bool OnTouchEnded(int touchID, Vector2 pt)
	{
		return false;
	}

	public bool OnTouchClick(int touchID, Vector2 mousePt)
	{
		Vector3 position = Camera.main.ScreenToWorldPoint(mousePt);
		position.z = 0f;
		// Walks from the end so the most recently attached tile wins when sprites overlap;
		// returning true consumes the click.
		for (int num = _visibleItemTiles.Count - 1; num >= 0; num--)
		{
			ItemTile itemTile = _visibleItemTiles[num];
			if (itemTile.bounds.Contains(position))
			{
				itemTile.renderer.OnClick();
				return true;
			}
		}
		return false;
	}

	private void UpdateTiles()
	{
		// The view is snapped to whole tiles, so the rebuild below runs only when the view crosses
		// a tile edge or the tone changes.
		Rect rect = (_manuallySetCameraBounds ? _cameraBounds : followCamera.orthoRect);
		int num = (int)(rect.xMin / 32f);
		int num2 = (int)(rect.yMin / 32f);
		int num3 = num * 32;
		int num4 = num2 * 32;
		if (_viewportXY.x == num3 && _viewportXY.y == num4 && _currentTone == tone)
		{
			return;
		}
		_currentTone = tone;
		_viewportXY = new Vector2(num3, num4);
		int num5 = 0;
		// Four extra tiles are scanned on each side. For example, xMin=100 and width=320 start at
		// column 3-4=-1 and scan 10+8=18 columns; the negative column is skipped.
		int num6 = (int)(rect.height / 32f) + 8;
		int num7 = (int)(rect.width / 32f) + 8;
		// Culling rectangle padded by 128 px (4 tiles) on each side, matching the scan margin, so
		// item renderers just off-screen are kept.
		Rect rect2 = rect;
		rect2.xMin -= 128f;
		rect2.yMin -= 128f;
		rect2.width += 256f;
		rect2.height += 256f;
		for (int num8 = _visibleItemTiles.Count - 1; num8 >= 0; num8--)
		{
			ItemTile itemTile = _visibleItemTiles[num8];
			if (rect2.Contains(itemTile.position))
			{
				// Tiles still near the view only receive the current tone; the others release
				// their renderers to the pool.
				itemTile.renderer.aniSprite.renderer.material.SetVector("_Tone", _currentTone);
			}
			else
			{
				itemTile.DetachRenderer(this);
			}
		}
		int num9 = (int)(rect.yMin / 32f) - 4;
		if (itemTiles != null)
		{
			// Attaches renderers to every placed item in the scanned window that lacks one.
			for (int i = num9; i < num9 + num6; i++)
			{
				if (i < 0)
				{
					continue;
				}
				if (i >= _height)
				{
					break;
				}
				int num10 = (int)(rect.xMin / 32f) - 4;
				for (int j = num10; j < num10 + num7; j++)
				{
					if (j >= 0)
					{
						if (j >= _width)
						{
							break;
						}
						ItemTile itemTile = itemTiles[j, i];
						if (itemTile != null && itemTile.renderer == null)
						{
							itemTile.AttachRenderer(this);
						}
					}
				}
			}
		}
		terrainLocker.UpdateTiles(rect);
		if (autoTileMap.isActiveAndEnabled && autoTileMap.Tileset && autoTileMap.Tileset.AtlasMaterial)
		{
			autoTileMap.Tileset.AtlasMaterial.SetVector("_Tone", _currentTone);
		}
		// Without map-file data (field mode), only item tiles and the autotile tone are refreshed.
		if (_mapData == null)
		{
			return;
		}
		float mAIOWidth = _mapData.mAIOWidth;
		float mAIOHeight = _mapData.mAIOHeight;
		for (int k = 0; k < 3; k++)
		{
			MapData.MapTileLayer mapTileLayer = _mapData.mTiles[k];
			_verts.Clear();
			_uvs.Clear();
			num5 = 0;
			for (int l = num9; l < num9 + num6; l++)
			{
				if (l < 0)
				{
					continue;
				}
				if (l >= _height)
				{
					break;
				}
				int num11 = (int)(rect.xMin / 32f) - 4;
				for (int m = num11; m < num11 + num7; m++)
				{
					if (m >= 0)
					{
						if (m >= _width)
						{
							break;
						}
						// MapData rows are stored from the other end, hence _height - 1 - l; a
						// negative aioTileID is an empty cell.
						int aioTileID = mapTileLayer.tiles[m, _height - 1 - l].aioTileID;
						if (aioTileID >= 0)
						{
							int num12 = aioTileID % _mapData.mAIOTileXCount;
							int num13 = aioTileID / _mapData.mAIOTileXCount;
							// Flips the atlas row, because texture V runs upward.
							num13 = _mapData.mAIOHeight / 32 - 1 - num13;
							_verts.Add(new Vector3(m * 32, l * 32));
							_verts.Add(new Vector3((m + 1) * 32, l * 32));
							_verts.Add(new Vector3((m + 1) * 32, (l + 1) * 32));
							_verts.Add(new Vector3(m * 32, (l + 1) * 32));
							// Insets UVs by half a texel on each edge to avoid bleeding. For
							// column 2 in a 256-px-wide atlas: u0=(128+1)/512≈0.252 and
							// u1=u0+62/512≈0.373, spanning 31 texels.
							float num14 = (2f * num12 * 32f + 1f) / (2f * mAIOWidth);
							float num15 = num14 + 62f / (2f * mAIOWidth);
							float num16 = (2f * num13 * 32f + 1f) / (2f * mAIOHeight);
							float num17 = num16 + 62f / (2f * mAIOHeight);
							_uvs.Add(new Vector2(num14, num16));
							_uvs.Add(new Vector2(num15, num16));
							_uvs.Add(new Vector2(num15, num17));
							_uvs.Add(new Vector2(num14, num17));
							num5 += 6;
						}
					}
				}
			}
			Mesh sharedMesh = _filters[k].sharedMesh;
			sharedMesh.Clear();
			sharedMesh.vertices = _verts.ToArray();
			sharedMesh.uv = _uvs.ToArray();
			sharedMesh.SetTriangles(ReserveBuffers(num5), 0);
			// Destroys the per-renderer copy made on the previous rebuild before resetting the
			// shared material.
			if (_renderers[k].sharedMaterial != null && _renderers[k].sharedMaterial != tileMaterial)
				UnityEngine.Object.Destroy(_renderers[k].sharedMaterial);
			_renderers[k].sharedMaterial = tileMaterial;
			// Reading Renderer.material creates a per-renderer instance, so the texture and tone
			// set here do not change tileMaterial itself.
			UnityEngine.Material material = _renderers[k].material;
			material.mainTexture = _mapData.mTileSource;
			material.SetVector("_Tone", _currentTone);
			_renderers[k].material = material;
		}
	}

	/// <summary>
	/// y counts rows from the top, as MapData.mMovables does. Cells outside the map, unmovable map
	/// cells and items tagged BLOCKED all collide.
	/// </summary>
	public bool IsCollideWith(MovableUnit unit, int x, int y)
	{
		if (x < 0 || y < 0 || x >= _width || y >= _height)
		{
			return true;
		}
		if (_mapData != null && !_mapData.mMovables[x, y])
		{
			return true;
		}
		if (itemTiles != null && itemTiles[x, y] != null && itemTiles[x, y].data != null && itemTiles[x, y].data.ContainsTag(Tag.BLOCKED))
		{
			return true;
		}
		return false;
	}

	public bool IsCollideWith(Vector2 pos)
	{
		// Converts a world position to a tile, flipping y into top-down row order.
		return IsCollideWith(null, (int)pos.x / 32, _height - 1 - (int)pos.y / 32);
	}

	public bool IsCollideWith(MovableUnit unit, UnityEngine.Bounds bounds)
	{
		// Tests the four corners of the bounds; any blocked corner counts as a collision.
		if (!IsCollideWith(unit, (int)(bounds.min.x / 32f), _height - 1 - (int)(bounds.min.y / 32f)) && !IsCollideWith(unit, (int)(bounds.min.x / 32f), _height - 1 - (int)(bounds.max.y / 32f)) && !IsCollideWith(unit, (int)(bounds.max.x / 32f), _height - 1 - (int)(bounds.min.y / 32f)))
		{
			return IsCollideWith(unit, (int)(bounds.max.x / 32f), _height - 1 - (int)(bounds.max.y / 32f));
		}
		return true;
	}

	public IntVector2 ConvToTile(Vector2 worldPos)
	{
		// Floors, so negative coordinates map to negative tiles: x=-1 gives tile -1.
		return new IntVector2(Mathf.FloorToInt(worldPos.x / 32f), Mathf.FloorToInt(worldPos.y / 32f));
	}

	public Vector2 ConvToWorldPos(IntVector2 tilePos)
	{
		// Returns the tile centre: tile (3, 5) gives (112, 176).
		return new Vector2(tilePos.x * 32 + 16, tilePos.y * 32 + 16);
	}

	/// <summary>
	/// Throws if the map resource is missing; otherwise it replaces all map objects and item tiles
	/// with those of the map file.
	/// </summary>
	public void Load(long dataID)
	{
		resMap = ResourceManager.Get().GetMapByID(dataID);
		if (resMap == null)
		{
			throw new UnityException($"ResourceMap(resourceID={dataID}) not exist");
		}
		for (int i = 0; i < _mapObjects.Count; i++)
		{
			UnityEngine.Object.Destroy(_mapObjects[i]);
		}
		_mapObjects.Clear();
		tfieldData = null;
		_mapData = new MapData(resMap.fileName);
		_mapData.mTileSource.filterMode = FilterMode.Point;
		_width = _mapData.mWidth;
		_height = _mapData.mHeight;
		PopAllItemTiles();
		itemTiles = new ItemTile[_width, _height];
		for (int j = 0; j < _mapData.mObjects.Count; j++)
		{
			MapData.MapObject mapObject = _mapData.mObjects[j];
			// Objects named with '@' become invisible trigger boxes. Map y is measured from the
			// top, so it is flipped against mapBounds.height.
			if (mapObject.name.StartsWith("@"))
			{
				GameObject gameObject2 = new GameObject("MapObject");
				gameObject2.layer = Scene_Game.layerTerrainTrigger;
				BoxCollider2D boxCollider2D = gameObject2.AddComponent<BoxCollider2D>();
				gameObject2.transform.position = new Vector3(mapObject.x + mapObject.width / 2f, mapBounds.height - mapObject.y - mapObject.height / 2f);
				boxCollider2D.size = new Vector3(mapObject.width, mapObject.height);
				boxCollider2D.isTrigger = true;
				MapObjectTrigger mapObjectTrigger = gameObject2.AddComponent<MapObjectTrigger>();
				mapObjectTrigger.objectName = mapObject.name;
				_mapObjects.Add(gameObject2);
			}
			else
			{
				// Other objects are only used when named *.txt and loadable as a sprite under
				// Units/.
				if (!mapObject.name.EndsWith(".txt"))
				{
					continue;
				}
				ResourceSprite resourceSprite = ResourceSprite.Load("Units/" + mapObject.name);
				if (resourceSprite == null)
				{
					continue;
				}
				GameObject gameObject3 = new GameObject("MapObject");
				gameObject3.layer = Scene_Game.layerTerrainTrigger;
				gameObject3.AddComponent<SpriteRenderer>();
				AnimatedSprite animatedSprite = gameObject3.AddComponent<AnimatedSprite>();
				animatedSprite.resSprite = ResourceSprite.Load("Units/" + mapObject.name);
				animatedSprite.Play(mapObject.selectedActionName);
				_mapObjects.Add(gameObject3);
				mapObject.width = animatedSprite.resSprite.width;
				mapObject.height = animatedSprite.resSprite.height;
				gameObject3.transform.position = new Vector3(mapObject.x + resourceSprite.width / 2, mapBounds.height - mapObject.y - (resourceSprite.height / 2));
				BoxCollider2D boxCollider2D2 = gameObject3.AddComponent<BoxCollider2D>();
				gameObject3.transform.position = new Vector3(mapObject.x + mapObject.width / 2f, mapBounds.height - mapObject.y - mapObject.height / 2f);
				boxCollider2D2.size = new Vector3(mapObject.width, mapObject.height);
				boxCollider2D2.isTrigger = true;
				MapObjectTrigger mapObjectTrigger2 = gameObject3.AddComponent<MapObjectTrigger>();
				mapObjectTrigger2.objectName = mapObject.name;
				// Sorting goes from the sprite's bottom edge, so lower sprites draw in front. For
				// example, height 640, y=100 and sprite height 64 give 476, and 476/3=158 gives
				// order -158.
				float num = mapBounds.height - mapObject.y - resourceSprite.height;
				animatedSprite.renderer.sortingOrder = Mathf.RoundToInt(num) / 3 * -1;
				if (mapObject.eventMethodName.CompareTo("Terrain_Top") == 0)
				{
					animatedSprite.renderer.sortingLayerName = "Terrain_Top";
					animatedSprite.renderer.sortingOrder = 10000;
				}
			}
		}
		ForceRefresh();
		_loadedAt = Time.time;
	}

	private void ForceRefresh()
	{
		// Resets the cached viewport so the next UpdateTiles does a full rebuild.
		_viewportXY = new Vector2(float.MinValue, float.MinValue);
	}

	/// <summary>
	/// Copies field metadata, then picks the renderer. Without data, the map-file meshes stay
	/// active and any loaded MapData is kept. With data, the field is decoded and the autotile map
	/// is built.
	/// </summary>
	public void HandleTField(TField tfield)
	{
		_name = tfield.name;
		_id = tfield.id;
		_flags = tfield.flags;
		ownerPlayerID = tfield.ownerPlayerID;
		introduction = tfield.introduction;
		Utility.SetActive(autoTileMap, tfield.data != null);
		autoTileMapRenderer.SetActive(tfield.data != null);
		foreach (MeshRenderer meshRenderer in _renderers)
		{
			meshRenderer.enabled = tfield.data == null;
		}
		if (tfield.data == null)
		{
			ForceRefresh();
			return;
		}
		_mapData = null;
		foreach (GameObject mapObject in _mapObjects)
		{
			UnityEngine.Object.Destroy(mapObject);
		}
		_mapObjects.Clear();
		tfieldLayers.Clear();
		// Any decode or build failure is only logged; the trigger objects below are still created.
		try
		{
			tfieldData = Utility.DeserializeProtobuf<TFieldData>(Utility.DecompressBytes(tfield.data));
			_width = tfieldData.width;
			_height = tfieldData.height;
			tfieldLayers = tfieldData.layers;
			PopAllItemTiles();
			itemTiles = new ItemTile[_width, _height];
			AutoTileMapData autoTileMapData = ScriptableObject.CreateInstance<AutoTileMapData>();
			autoTileMapData.Data = new AutoTileMapSerializeData();
			autoTileMapData.Data.TileMapWidth = tfieldData.width;
			autoTileMapData.Data.TileMapHeight = tfieldData.height;
			List<int>[] array2 = new List<int>[3];
			for (int j = 0; j < array2.Length; j++)
			{
				int layer = j;
				// Each slot becomes the item's autotile ID when it belongs to this layer.
				// Otherwise BackEvent gets the 128 fill inside the min bounds, and everything else
				// gets -1. Each row list is passed through Utility.ReverseIntArray with the map
				// width.
				array2[layer] = new List<int>(Utility.ReverseIntArray(_width, tfieldLayers[layer].tiles.Select(delegate(TTile ttile, int x)
				{
					ResourceItem resourceItem = ((ttile.dataID > 0) ? ResourceManager.Get().GetItemByID(ttile.dataID) : null);
					if (resourceItem != null && resourceItem.tileLayer == layer && resourceItem.tileID >= 0)
					{
						return (int)resourceItem.tileID;
					}
					if (layer == TileLayer.BackEvent)
					{
						int num = x % _width;
						int num2 = x / _width;
						if (num < tfieldData.minWidth || num2 < tfieldData.minHeight)
						{
							return -1;
						}
						return 128;
					}
					return -1;
				}).ToArray()));
			}
			autoTileMapData.Data.TileData = new List<AutoTileMapSerializeData.TileLayer>
			{
				new AutoTileMapSerializeData.TileLayer
				{
					Tiles = array2[0],
					Visible = true,
					Name = "Ground",
					Depth = 1f,
					SortingOrder = -32767
				},
				new AutoTileMapSerializeData.TileLayer
				{
					Tiles = array2[1],
					Visible = true,
					Name = "Ground Overlay",
					Depth = 0.5f,
					SortingOrder = -32766
				},
				new AutoTileMapSerializeData.TileLayer
				{
					Tiles = array2[2],
					Visible = true,
					Name = "Overlay",
					LayerType = eLayerType.Overlay,
					Depth = -1f,
					SortingOrder = 400,
					SortingLayer = "Terrain_Top"
				}
			};
			autoTileMap.SetTilesetForced(AssetBundleManager.Get().tilesetFarm);
			autoTileMap.MapData = autoTileMapData;
			// tfieldLayers is the same list as tfieldData.layers, so each srcTile is already
			// stored. forced is needed to get past the reference check in SetDynamicTile and
			// create the ItemTiles.
			TFieldLayer itemLayer = tfieldData.layers[TileLayer.Building];
			for (int k = 0; k < _height; k++)
			{
				for (int l = 0; l < _width; l++)
				{
					TTile srcTile = itemLayer.tiles[k * _width + l];
					SetDynamicTile(itemLayer.id, l, k, srcTile, refreshTile: false, forced: true);
				}
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogWarning(ex);
		}
		// Offsets the autotile renderer upward by the map's pixel height.
		autoTileMapRenderer.transform.localPosition = new Vector2(0f, autoTileMap.MapTileHeight * autoTileMap.CellSize.y);
		foreach (TMapObject mapObject2 in tfield.objects)
		{
			if (mapObject2.name.StartsWith("@"))
			{
				GameObject gameObject = new GameObject("MapObject");
				BoxCollider2D boxCollider2D = gameObject.AddComponent<BoxCollider2D>();
				gameObject.transform.position = new Vector3(mapObject2.x + mapObject2.width / 2, mapBounds.height - mapObject2.y - (mapObject2.height / 2));
				boxCollider2D.size = new Vector3(mapObject2.width, mapObject2.height);
				// Unlike Load, the trigger flag comes from the object data, so these boxes can act
				// as solid colliders.
				boxCollider2D.isTrigger = mapObject2.trigger;
				MapObjectTrigger mapObjectTrigger = gameObject.AddComponent<MapObjectTrigger>();
				mapObjectTrigger.objectName = mapObject2.name;
				_mapObjects.Add(gameObject);
			}
		}
		ForceRefresh();
	}

	public void HandleFieldUpdated(TField tField)
	{
		_flags = tField.flags;
	}

	/// <summary>
	/// A tile with the same id and a resolvable item is refreshed in place. Otherwise the old tile
	/// is dropped and, when the item resolves, a new ItemTile is created without a renderer;
	/// ForceRefresh lets UpdateTiles attach it.
	/// </summary>
	public void PutItemTile(int x, int y, TTile ttile)
	{
		if (x < 0 || x >= _width || y < 0 || y >= _height)
		{
			return;
		}
		ResourceItem resItem = ((ttile != null) ? ResourceManager.Get().GetItemByID(ttile.dataID) : null);
		ItemTile itemTile = itemTiles[x, y];
		if (itemTile != null)
		{
			if (resItem != null && itemTile.ttile.id == ttile.id)
			{
				itemTile.Refresh(this, ttile);
				return;
			}
			itemTile.DetachRenderer(this);
			itemTiles[x, y] = null;
		}
		if (resItem != null)
		{
			itemTiles[x, y] = new ItemTile(resItem.tileLayer, x, y, ttile);
			ForceRefresh();
		}
	}

	/// <summary>
	/// Moves a box to origin+dir*dist and pushes it out of overlapping solid tiles. The horizontal
	/// pass runs first, and the vertical pass runs only if no horizontal push happened. Returns the
	/// corrected centre, or null when nothing was pushed.
	/// </summary>
	public Vector2? BoxCast(Vector2 origin, Vector2 size, Vector2 dir, float dist)
	{
		UnityEngine.Bounds bounds = new UnityEngine.Bounds(origin + dir * dist, size);
		int num = Mathf.FloorToInt(bounds.min.x / 32f);
		int num2 = Mathf.FloorToInt(bounds.min.y / 32f);
		// The tile range is computed once from the moved box and is not recomputed after a push.
		int num3 = (int)(bounds.max.x / 32f);
		int num4 = (int)(bounds.max.y / 32f);
		bool flag = false;
		if (((dir.x < 0f) ? (0f - dir.x) : dir.x) > float.Epsilon)
		{
			for (int i = num; i <= num3; i++)
			{
				for (int j = num2; j <= num4; j++)
				{
					if (!isSolid(i, j))
					{
						continue;
					}
					Vector2 center = new Vector2(i * 32 + 16, j * 32 + 16);
					UnityEngine.Bounds bounds2 = new UnityEngine.Bounds(center, new Vector2(32f, 32f));
					float num5 = Mathf.Min(bounds.max.x, bounds2.max.x) - Mathf.Max(bounds.min.x, bounds2.min.x);
					float num6 = Mathf.Min(bounds.max.y, bounds2.max.y) - Mathf.Max(bounds.min.y, bounds2.min.y);
					if (num5 <= 0f || num6 <= 0f)
					{
						continue;
					}
					// Right edge inside the tile pushes left by the overlap. For example, a box
					// spanning 32..48 against tile 1 (32..64) shifts its centre by 48-32=16.
					if (bounds2.min.x < bounds.max.x && bounds.max.x < bounds2.max.x)
					{
						bounds.center -= new Vector3(bounds.max.x - bounds2.min.x, 0f);
						flag = true;
					}
					else if (bounds2.max.x > bounds.min.x && bounds.min.x > bounds2.min.x)
					{
						bounds.center += new Vector3(bounds2.max.x - bounds.min.x, 0f);
						flag = true;
					}
				}
			}
		}
		if (!flag && (((dir.y < 0f) ? (0f - dir.y) : dir.y) > float.Epsilon))
		{
			for (int k = num; k <= num3; k++)
			{
				for (int l = num2; l <= num4; l++)
				{
					if (!isSolid(k, l))
					{
						continue;
					}
					Vector2 center2 = new Vector2(k * 32 + 16, l * 32 + 16);
					UnityEngine.Bounds bounds3 = new UnityEngine.Bounds(center2, new Vector2(32f, 32f));
					float num7 = Mathf.Min(bounds.max.x, bounds3.max.x) - Mathf.Max(bounds.min.x, bounds3.min.x);
					float num8 = Mathf.Min(bounds.max.y, bounds3.max.y) - Mathf.Max(bounds.min.y, bounds3.min.y);
					if (num7 <= 0f || num8 <= 0f)
					{
						continue;
					}
					if (bounds3.min.y < bounds.max.y && bounds.max.y < bounds3.max.y)
					{
						bounds.center -= new Vector3(0f, bounds.max.y - bounds3.min.y);
						flag = true;
					}
					else if (bounds3.max.y > bounds.min.y && bounds.min.y > bounds3.min.y)
					{
						bounds.center += new Vector3(0f, bounds3.max.y - bounds.min.y);
						flag = true;
					}
				}
			}
		}
		if (flag)
		{
			return bounds.center;
		}
		return null;
	}

	/// <summary>
	/// y counts rows from the bottom (world-up), so map and autotile lookups flip it. Cells beyond
	/// the field's maxWidth/maxHeight are solid.
	/// </summary>
	public bool isSolid(int x, int y)
	{
		if (x < 0 || y < 0 || x >= _width || y >= _height)
		{
			return true;
		}
		if (_mapData != null && !_mapData.GetMovableSafely(x, _height - y - 1))
		{
			return true;
		}
		if (!autoTileMap.isActiveAndEnabled)
		{
			return false;
		}
		Vector2 position = ConvToWorldPos(new IntVector2(x, _height - y - 1));
		// The autotile lookup uses the tile centre with y negated.
		position.y *= -1f;
		eTileCollisionType autotileCollisionAtPosition = autoTileMap.GetAutotileCollisionAtPosition(position);
		if (autotileCollisionAtPosition != eTileCollisionType.PASSABLE && autotileCollisionAtPosition != eTileCollisionType.OVERLAY)
		{
			return true;
		}
		if (itemTiles != null && itemTiles[x, y] != null && itemTiles[x, y].data != null && itemTiles[x, y].data.ContainsTag(Tag.BLOCKED))
		{
			return true;
		}
		if (tfieldData != null)
		{
			return x >= tfieldData.maxWidth || y >= tfieldData.maxHeight;
		}
		return false;
	}

	/// <summary>
	/// True only with field data loaded and the cell inside [minWidth, maxWidth) × [minHeight,
	/// maxHeight), clipped to the map size.
	/// </summary>
	public bool IsAvailablePut(int x, int y)
	{
		if (tfieldData != null && x >= tfieldData.minWidth && y >= tfieldData.minHeight && x < width && y < height && x < tfieldData.maxWidth)
		{
			return y < tfieldData.maxHeight;
		}
		return false;
	}
}
