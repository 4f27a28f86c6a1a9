/*
 * Draws a mesh of 64-unit cells over the parts of the terrain field outside the unlocked area, and
 * opens a purchase popup when the boundary is tapped. Awake registers the object as a camera touch
 * listener and builds a child "Layer" object with a dynamic mesh and an instanced material.
 * UpdateTiles rebuilds the mesh around the given camera bounds on each call. Cells are half the
 * terrain's width and height, and the tfieldData min and max sizes are halved the same way.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Terrain2DLocker : MonoBehaviour, TouchListener
{
  private MeshFilter _filter;
  private MeshRenderer _renderer;
  private List<Vector3> _verts = new List<Vector3>();
  private List<Vector2> _uvs = new List<Vector2>();
  public bool isShowLocked = true;
  
  public Scene_Game scene;
  public Terrain2D terrain;
  public FollowCamera camera;
  public Sprite spriteLocked;
  public Sprite spriteTooFar;
  public Material tileMaterial;

  public void
  Awake()
  {
    camera.AddListener(0, this);

    var mesh = new Mesh();
    // Three submeshes are declared but UpdateTiles only fills submesh 0.
    mesh.subMeshCount = 3;
    mesh.MarkDynamic();

    var go = new GameObject("Layer");
    go.layer = Scene_Game.layerTerrain;
    go.transform.SetParent(transform);
    _renderer = go.AddComponent<MeshRenderer>();
    _filter = go.AddComponent<MeshFilter>();
    _filter.sharedMesh = mesh;

    _renderer.useLightProbes = false;
    _renderer.castShadows = false;
    _renderer.receiveShadows = false;
    _renderer.sortingOrder = -32765;
    _renderer.sharedMaterial = tileMaterial;

    // Reading material gives this renderer its own copy, so the texture and _Tone set here leave
    // tileMaterial unchanged.
    _renderer.material.mainTexture = spriteLocked.texture;
    _renderer.material.SetVector("_Tone", Vector4.zero);
  }

  public void
  OnDestroy()
  {
    camera.RemoveListener(this);
  }

  public bool
  OnTouchBegan(int touchID, Vector2 mousePt)
  {
    return false;
  }

  public bool
  OnTouchMoved(int touchID, Vector2 pt)
  {
    return false;
  }

  public bool
  OnTouchRawMoved(int touchID, Vector2 pt)
  {
    return false;
  }

  public bool
  OnTouchEnded(int touchID, Vector2 pt)
  {
    return false;
  }

  public bool
  OnTouchClick(int touchID, Vector2 mousePt)
  {
    // Taps are ignored while inactive, hidden, without field data, or with two or more touches.
    if (!isActiveAndEnabled)
      return false;

    if (!isShowLocked)
      return false;

    if (terrain.tfieldData == null)
      return false;
    if (Input.touchCount >= 2)
      return false;

    var tfieldData = terrain.tfieldData;
    var mouseWorldPoint = UnityEngine.Camera.main.ScreenToWorldPoint(mousePt);
    // The int cast truncates before dividing, e.g. world x 200 gives cell 3; cells outside minimum
    // and terrain bounds return false.
    var x = (int)mouseWorldPoint.x / 64;
    var y = (int)mouseWorldPoint.y / 64;
    if (x < tfieldData.minWidth / 2 || x >= terrain.width / 2 || y < tfieldData.minHeight / 2 || y >= terrain.height / 2)
      return false;

    // Only the first column or row just past the unlocked area reacts, e.g. with maxWidth 20 and
    // maxHeight 16 that is column 10 for y 0..8 and row 8 for x 0..10.
    if ((x == (tfieldData.maxWidth / 2) && y <= (tfieldData.maxHeight / 2)) || (x <= (tfieldData.maxWidth / 2) && y == (tfieldData.maxHeight / 2)))
    {
      var item = MyGameManager.Get().myPlayer.GetItemByDataID(34001);
      var pop = MyGameManager.Get().ShowPopup("Popup_BuyItem") as Popup_BuyItem;
      pop.Initialize(34001, null, item != null ? item.level : 0);
      return true;
    }
    return false;
  }

  public void
  UpdateTiles(Rect cameraBounds)
  {
    // Without field data the overlay is hidden rather than rebuilt.
    if (terrain.tfieldData == null)
    {
      _renderer.enabled = false;
      return;
    }

    _verts.Clear();
    _uvs.Clear();
    var indexCount = 0;
    var w = terrain.width;
    var h = terrain.height;
    var tfieldData = terrain.tfieldData;
    // The scan starts 4 cells before the camera's lower edge, e.g. yMin 640 gives row 6, and stops
    // at h/2 rather than at the camera's upper edge.
    var y1 = (int)(cameraBounds.yMin / 64) - 4;
    for (int y = y1; y < y1 + h; ++y)
    {
      if (y < 0)
        continue;
      if (y >= h / 2)
        break;
      var x1 = (int)(cameraBounds.xMin / 64) - 4;
      for (int x = x1; x < x1 + w; ++x)
      {
        if (x < 0)
          continue;
        if (x >= w / 2)
          break;
        // Cells beyond the unlocked width or height are covered, except rows below minHeight/2.
        if (x >= tfieldData.maxWidth / 2 || y >= tfieldData.maxHeight / 2)
        {
          if (y >= tfieldData.minHeight / 2)
          {
            _verts.Add(new Vector3(x * 64, y * 64));
            _verts.Add(new Vector3((x + 1) * 64, y * 64));
            _verts.Add(new Vector3((x + 1) * 64, (y + 1) * 64));
            _verts.Add(new Vector3(x * 64, (y + 1) * 64));

            // The first ring beyond the unlocked area uses the locked sprite when isShowLocked,
            // e.g. with halves 10 and 8 cell (10,3) is locked and (11,3) too far.
            Vector2[] uv = isShowLocked ? (x <= tfieldData.maxWidth / 2 && y <= tfieldData.maxHeight / 2 ? spriteLocked.uv : spriteTooFar.uv) : spriteTooFar.uv;
            // The sprite's UVs are reordered to match the quad's corner order added above.
            _uvs.Add(uv[1]);
            _uvs.Add(uv[3]);
            _uvs.Add(uv[0]);
            _uvs.Add(uv[2]);
            // Six indices per quad, two triangles; the total is handed to terrain.ReserveBuffers
            // for submesh 0.
            indexCount += 6;
          }
        }
      }
    }

    _renderer.enabled = true;
    var mesh = _filter.sharedMesh;
    // Clearing first stops old triangle indices from pointing past a shorter vertex list.
    mesh.Clear();
    mesh.vertices = _verts.ToArray();
    mesh.uv = _uvs.ToArray();
    mesh.SetTriangles(terrain.ReserveBuffers(indexCount), 0);
  }
}
