/*
 * Shows a placed farm item through a pooled AnimatedSprite. The state action is picked from how
 * far the tile is between its start and completion, and the sprite sits 16 units below the tile
 * point. Clicking a crop opens the watering popup, and a result of 1 writes the returned tile back
 * to the terrain.
 */
using UnityEngine;
using network;

/// <summary>
/// 농장에 놓인 아이템 타일의 그림 (풀에서 꺼내 쓴다). 작물은 누르면 물을 준다.
/// </summary>
public class ItemTileRenderer : MonoBehaviour
{
	public AnimatedSprite aniSprite;

	private Terrain2D.ItemTile _itemTile;

	/// <returns>타일 그림의 위치 (타일 아래 가운데)</returns>
	public Vector2 Initialize(Terrain2D.ItemTile itemTile, Vector2 worldPos)
	{
		_itemTile = itemTile;
		TTile ttile = itemTile.ttile;
		ResourceItem data = itemTile.data;
		uint gap = ttile.completeAt - ttile.startAt;
		aniSprite.resSprite = data.resSprite;
		// Progress fraction; e.g. startAt 100, completeAt 200 and a current time of 150 give 0.5.
		// A zero gap counts as fully grown (1).
		aniSprite.Play(data.GetStateAction(gap > 0 ? (Utility.GetTime() - ttile.startAt) / (float)gap : 1f));

		Vector2 pos = new Vector2(worldPos.x, worldPos.y - 16f);
		transform.position = pos;
		// Lower sprites draw in front; e.g. y = 30 gives sorting order -10.
		aniSprite.renderer.sortingOrder = Mathf.RoundToInt(pos.y) / 3 * -1;
		return pos;
	}

	public void OnClick()
	{
		if (!_itemTile.data.ContainsTag(Tag.CROP_TILE))
			return;
		Terrain2D.ItemTile tile = _itemTile;
		Popup_PutWater popup = MyGameManager.Get().ShowPopup("Popup_PutWater") as Popup_PutWater;
		popup.Initialize(tile.layerID, tile.tileX, tile.tileY, tile.ttile, (result, ttile) =>
		{
			if (result == 1)
				Scene_Game.Get().terrain.SetDynamicTile(tile.layerID, tile.tileX, tile.tileY, ttile);
		});
	}
}
