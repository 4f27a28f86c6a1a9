/*
 * Places a resource item onto the terrain tile grid by showing a cursor that the player drags from
 * tile to tile. Initialize shows the cursor at a snapped tile, sizes it to the item's sprite and
 * sets the icon's draw order for the item's layer. Update starts a drag on mouse-down over the
 * cursor. OnTouchRawMoved then moves it while the drag lasts, and OnTouchEnded stops it.
 * OnTouchRawMoved is only reached after PreInit registers the cursor with the camera.
 * UpdateAvailable tints the overlay and enables OK, and OnPlaceOK, OnCancelPlace or OnEraseTile
 * hide the cursor and report the outcome through the stored callback.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Terrain2DCursor : MonoBehaviour, TouchListener
{
  public enum Command
  {
    OK,
    CANCEL,
    ERASE
  }

  /// <summary>
  /// Only OK passes a real tile; CANCEL and ERASE always pass a default IntVector2.
  /// </summary>
  public delegate void OnPlacedCallback(Command cmd, IntVector2 tilePos);

  private OnPlacedCallback _callback;
  private ResourceItem _selectedItem;
  private bool _initialized;
  public RectTransform rt;
  public RectTransform rtController;
  public Image imgAvailable;
  public Image imgIcon;
  public Canvas canvas;
  public Canvas canvasIcon;
  public Scene_Game scene;
  public Terrain2D terrain;
  public FollowCamera camera;
  public Button btErase;
  public Button btOK;
  public RectTransform rtControllerMove;
  private Vector3 _moveOffset;
  /// <summary>
  /// Set in Update when the mouse goes down over the cursor, cleared in OnTouchEnded.
  /// </summary>
  private bool _dragging;

  public bool
  OnTouchBegan(int touchID, Vector2 mousePt)
  {
    return false;
  }

  public bool
  OnTouchRawMoved(int touchID, Vector2 pt)
  {
    // Returns true only while an item is selected and a drag is under way.
    if (_selectedItem != null && _dragging)
    {
      var mouseWorldPt = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
      mouseWorldPt.z = 0;
      var tilePos = terrain.ConvToWorldPos(terrain.ConvToTile(mouseWorldPt));
      // Snap to the tile, then shift down 16, the same offset Initialize uses; _moveOffset keeps
      // the grabbed point under the finger instead of jumping to the tile origin.
      tilePos.y -= 16;
      transform.position = (Vector3)tilePos + _moveOffset;
      UpdateAvailable();

      return true;
    }
    return false;
  }

  public bool
  OnTouchMoved(int touchID, Vector2 pt)
  {
    return false;
  }

  public bool
  OnTouchEnded(int touchID, Vector2 pt)
  {
    // Ends any drag but still returns false, so the touch is not reported as handled.
    _dragging = false;
    return false;
  }

  public bool
  OnTouchClick(int touchID, Vector2 mousePt)
  {
    return false;
  }

  public void
  OnDestroy()
  {
    camera.RemoveListener(this);
  }

  public void
  PreInit()
  {
    // Without this registration OnTouchRawMoved is never called and the cursor cannot be dragged.
    camera.AddListener(0, this);
  }

  public void
  Initialize(ResourceItem resItem, Vector2? cursorPos, OnPlacedCallback callback = null, bool showErase = false)
  {
    // Reopening while still active first tells the previous caller CANCEL, before its callback is
    // replaced.
    if (Utility.IsActive(this) && _callback != null)
    {
      _callback(Command.CANCEL, new IntVector2());
    }
    _callback = callback;

    _selectedItem = resItem;
    // A null item hides the cursor; positioning below still runs unless there is no Scene_Game.
    gameObject.SetActive(resItem != null);

    if (Scene_Game.Get() == null)
      return;

    if (resItem != null)
    {
      Utility.SetActive(btErase, showErase);
      imgIcon.sprite = resItem.sprite;
      // BackEvent draws at -32767 and Object or Building at -32766 in Default; FrontEvent goes to
      // Terrain_Top at 400; other layers keep whatever order was set before.
      if (resItem.tileLayer == TileLayer.BackEvent)
      {
        canvasIcon.sortingOrder = -32767;
        canvasIcon.sortingLayerName = "Default";
      }
      else if (resItem.tileLayer == TileLayer.Object || resItem.tileLayer == TileLayer.Building)
      {
        canvasIcon.sortingOrder = -32766;
        canvasIcon.sortingLayerName = "Default";
      }
      else if (resItem.tileLayer == TileLayer.FrontEvent)
      {
        canvasIcon.sortingOrder = 400;
        canvasIcon.sortingLayerName = "Terrain_Top";
      }
      if (resItem.sprite)
      {
        // Pixel size is sprite units times pixels per unit, e.g. 2x1 units at 64 ppu gives 128x64,
        // so the controller becomes 160x160.
        rt.sizeDelta = new Vector2(resItem.sprite.bounds.size.x * resItem.sprite.pixelsPerUnit, resItem.sprite.bounds.size.y * resItem.sprite.pixelsPerUnit);
        var maxSize = Mathf.Max(rt.sizeDelta.x, rt.sizeDelta.y);
        rtController.sizeDelta = new Vector2(maxSize + 32, maxSize + 32);
      }
    }

    // With no position given, the cursor starts on the camera's centre.
    var pos = cursorPos != null ? cursorPos.Value : (Vector2)UnityEngine.Camera.main.transform.position;
    var tilePos = terrain.ConvToWorldPos(terrain.ConvToTile(pos));
    transform.position = new Vector3(tilePos.x, tilePos.y - 16, transform.position.z);
    UpdateAvailable();
  }

  void UpdateAvailable()
  {
    if (_selectedItem != null)
    {
      var pos = terrain.ConvToTile(transform.position);
      // Blocked when the tile already holds a dynamic tile on the item's layer, or when the
      // terrain refuses placement there.
      bool fail = terrain.GetDynamicTile(_selectedItem.tileLayer, pos.x, pos.y) != null || !terrain.IsAvailablePut(pos.x, pos.y);
      btOK.interactable = !fail;
      if(fail)
        imgAvailable.color = new Color(1, 0, 0, 0.5f);
      else
        imgAvailable.color = new Color(0, 1, 0, 0.5f);
    }
  }

  public void
  OnPlaceOK()
  {
    if (_selectedItem == null)
      return;

    var pos = terrain.ConvToTile(transform.position);
    bool fail = terrain.GetDynamicTile(_selectedItem.tileLayer, pos.x, pos.y) != null || !terrain.IsAvailablePut(pos.x, pos.y);
    // A failed OK leaves the cursor open with its item, so the player can move and retry.
    if (fail)
      return;

    // Hidden and cleared before the callback runs, so the callback sees the cursor already closed.
    Utility.SetActive(this, false);
    _selectedItem = null;
    if (_callback != null)
      _callback(Command.OK, pos);
  }

  public void
  OnCancelPlace()
  {
    Utility.SetActive(this, false);
    _selectedItem = null;

    if (_callback != null)
      _callback(Command.CANCEL, new IntVector2());
  }

  public void
  OnEraseTile()
  {
    Utility.SetActive(this, false);
    _selectedItem = null;
    if (_callback != null)
      _callback(Command.ERASE, new IntVector2());
  }

  public void Update()
  {
    // Only a primary-button press with at most one touch is checked; otherwise _dragging keeps its
    // value.
    if (Input.GetMouseButtonDown(0) && Input.touchCount <= 1)
    {
      var mouseWorldPt = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
      mouseWorldPt.z = 0;
      // Hit box is centred 16 above the cursor, undoing the -16 shift, and sized like the icon,
      // e.g. 128x64 around (x, y+16).
      var rect = new Bounds(transform.position + (Vector3.up * 16), rt.sizeDelta);
      if (rect.Contains(mouseWorldPt) || RectTransformUtility.RectangleContainsScreenPoint(rtControllerMove, Input.mousePosition, UnityEngine.Camera.main))
      {
        var tilePos = terrain.ConvToWorldPos(terrain.ConvToTile(mouseWorldPt));
        tilePos.y -= 16;
        // Offset from the snapped grab tile to the cursor, with z zeroed so only x and y carry
        // into later moves.
        _moveOffset = transform.position - (Vector3)tilePos;
        _moveOffset.z = 0;
        _dragging = true;
      }
      else
      {
        _dragging = false;
      }
    }
  }
}
