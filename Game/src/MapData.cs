/*
 * Loads a tile map from a resource. It checks a fixed text header, skips a length-prefixed block,
 * and reverses and zlib-inflates the remaining bytes into a BSON document. From that document it
 * fills the map size, object lists, a walkability grid and tile layers. A PNG atlas with the same
 * base name supplies the tile graphics, and its width fixes how many 32-pixel tiles sit in one
 * atlas row. All loading happens in the constructor; afterwards callers read the public fields
 * directly, and GetMovableSafely guards the grid bounds.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Kernys.Bson;
using Ionic.Zlib;
using UnityEngine;

public class MapData
{
	public int mWidth;
	public int mHeight;
	public string mName;
	public Texture2D mTileSource;
	public int mAIOTileXCount;
	public int mAIOWidth;
	public int mAIOHeight;
	public List<MapObjectSource> mObjectSources = new List<MapObjectSource>();
	public List<MapObject> mObjects = new List<MapObject>();
	public bool[,] mMovables;
	public List<MapTileLayer> mTiles = new List<MapTileLayer>();

	public class ObjectType
	{
		public static string GATE = "eventGate";
		public static string SPRITE = "sprite";
	}

	public class EventRunType
	{
		public static string BY_TOUCH = "byTouch";
		public static string AUTO = "auto";
	}

	public class MapObjectSource
	{
		public int id;
		public string name;
		public string type;

		public MapObjectSource(string name, int id, string type)
		{
			this.id = id;
			this.name = name;
			this.type = type;
		}
	}

	public class MapObject
	{
		public string name;
		public int sourceID;
		public string sourceType;
		public int x;
		public int y;
		public float scaleX;
		public float scaleY;
		public string eventRunType;
		public string eventMethodName;
		public string selectedActionName;
		public bool visible;
		public float width;
		public float height;

		/// <summary>
		/// Reads one placed object from its BSON entry. A missing selectedActionName becomes null,
		/// and the size is derived from scale in 32-pixel units, so scaleX 1.5 gives width 48.
		/// </summary>
		public MapObject(BSONValue v)
		{
			name = v["name"].stringValue.Trim();
			sourceID = v["sourceID"].int32Value;
			sourceType = v["sourceType"].stringValue.Trim();
			x = v["x"].int32Value;
			y = v["y"].int32Value;
			scaleX = (float)v["scaleX"].doubleValue;
			scaleY = (float)v["scaleY"].doubleValue;
			eventRunType = v["eventRunType"].stringValue.Trim();
			eventMethodName = v["eventMethodName"].stringValue.Trim();
			selectedActionName = v["selectedActionName"].isNone ? null : v["selectedActionName"].stringValue.Trim();
			visible = v["visible"].boolValue;
			width = scaleX * 32;
			height = scaleY * 32;
		}
	}

	public class MapTile
	{
		private int sourceID;
		private int tileID;
		public int aioTileID;

		public MapTile(int aioTileID)
		{
			this.aioTileID = aioTileID;
		}
	}

	public class MapTileLayer
	{
		public MapTile[,] tiles;

		public MapTileLayer(int width, int height)
		{
			tiles = new MapTile[width, height];
		}

		public virtual MapTile this[int x, int y]
		{
			get
			{
				return tiles[x, y];
			}
			set
			{
				tiles[x, y] = value;
			}
		}
	}

	public MapData(string name)
	{
		// The extension of the given name is dropped, so "town.tmx" and "town" both load
		// Maps/town.bytes and later Maps/town.png.
		byte[] bytes = Utility.LoadResource<byte[]>("Maps/" + Path.GetFileNameWithoutExtension(name) + ".bytes");
		BinaryReader reader = new BinaryReader(new MemoryStream(bytes));

		// The stream must open with the exact header text, read as one char per ASCII byte; any
		// mismatch throws before anything else is parsed.
		int _CHECK_LengthOf_LesiaMap_ByKernys = "LesiaMap_ByKernys".Length;
		string _CHECK_LesiaMap_Kernys = new string(reader.ReadChars(_CHECK_LengthOf_LesiaMap_ByKernys));
		if (!_CHECK_LesiaMap_Kernys.Equals("LesiaMap_ByKernys"))
			throw new System.Exception();
		int UNKNWON_CHECK = reader.ReadInt32();
		// The skipped block's length is stored XOR-masked with a fixed constant. These reads must
		// stay in this order so that the remaining bytes start exactly at the compressed payload.
		int junkLength = (int)reader.ReadUInt32() ^ -1852689390;
		byte[] junk = reader.ReadBytes(junkLength);
		byte[] compressedBSON = reader.ReadBytes((int)reader.BaseStream.Length);

		// The payload is stored byte-reversed, so it is flipped back in place before zlib
		// inflation.
		Array.Reverse(compressedBSON, 0, compressedBSON.Length);
		compressedBSON = ZlibStream.UncompressBuffer(compressedBSON);

		var root = SimpleBSON.Load(compressedBSON);
		mWidth = root["width"].int32Value;
		mHeight = root["height"].int32Value;
		mName = root["name"].stringValue;

		mTileSource = Utility.LoadResource<Texture2D>("Maps/"+Path.GetFileNameWithoutExtension(name)+".png");
		// For a 256-pixel-wide atlas this gives 8 tiles per row.
		mAIOTileXCount = mTileSource.width / 32;
		mAIOWidth = mTileSource.width;
		mAIOHeight = mTileSource.height;
		Debug.Log(string.Format("aio Width={0}, Height={1}", mAIOWidth, mAIOHeight));

		var objectSources = root["objectSources"] as BSONArray;
		for (int i = 0; i < objectSources.Count; i++)
		{
			var o = objectSources[i];
			mObjectSources.Add(new MapObjectSource(o["name"].stringValue, o["id"].int32Value, o["type"].stringValue));
		}

		var objects = root["objects"] as BSONArray;
		for (int i = 0; i < objects.Count; i++)
		{
			mObjects.Add(new MapObject(objects[i]));
		}


		// Walkability comes as one byte per cell in row-major order, so with width 10, cell (3,2)
		// is byte 23; any non-zero byte means walkable.
		mMovables = new bool[mWidth, mHeight];
		var movables = root["movables"].binaryValue;
		var mi = 0;
		for (int y = 0; y < mHeight; y++)
		{
			for (int x = 0; x < mWidth; x++)
			{
				mMovables[x, y] = movables[mi] != 0;
				mi++;
			}
		}

		var tileLayers = root["tileLayers"] as BSONArray;
		for (int e = 0; e < tileLayers.Count; e++)
		{
			var tileLayer = tileLayers[e];
			var tileB = tileLayer.binaryValue;
			var tileLayer2 = new MapTileLayer(mWidth, mHeight);
			var reader2 = new BinaryReader(new MemoryStream(tileB));

			for (int y = 0; y < mHeight; y++)
			{
				for (int x = 0; x < mWidth; x++)
				{
					// Each cell holds three int32s. The first two are read so that the stream
					// advances and the third, the atlas tile index, stays aligned.
					int sourceID = reader2.ReadInt32();
					int tileID = reader2.ReadInt32();

					tileLayer2[x, y] = new MapTile(reader2.ReadInt32());


				}
			}

			mTiles.Add(tileLayer2);
		}
	}

	/// <summary>
	/// Coordinates outside the grid count as not walkable instead of throwing.
	/// </summary>
	public bool GetMovableSafely(int x, int y)
	{
		if (x < 0 || y < 0 || x >= mWidth || y >= mHeight)
			return false;
		return mMovables[x, y];
	}
}
