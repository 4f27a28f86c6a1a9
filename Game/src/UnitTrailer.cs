/*
 * Leaves a fading trail of afterimage sprites behind a moving unit. While trailEnabled, each
 * LateUpdate records a TrailRecord once the unit has moved far enough. When resSprite is set, each
 * record spawns its own pooled animated sprite. Records are then trimmed by count or by age. Every
 * frame the throwaway sprites from the previous frame go back to the pool and are redrawn from the
 * records, and alpha falls linearly with a record's age. HandleData copies all tuning values from
 * an item's trail data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UnitTrailer : MonoBehaviour
{
  internal class TrailRecord
  {
    public Sprite sprite;
    public Vector3 position;
    public float time;
    public GameObject spriteObject;

    /// <summary>
    /// Position is stored with z 0 and stamped with the creation time, which later drives age-based
    /// expiry and fading.
    /// </summary>
    public
    TrailRecord(Vector2 position, Sprite sprite)
    {
      this.position = position;
      this.position.z = 0;
      this.sprite = sprite;
      time = Time.time;
      spriteObject = null;
    }

    /// <summary>
    /// Returns the record's own pooled sprite, if it spawned one.
    /// </summary>
    public void Dispose()
    {
      if (spriteObject != null)
      {
        ObjectPoolController.Destroy(spriteObject);
        spriteObject = null;
      }
    }
  }

  public bool trailEnabled;
  public Transform unitTransform;
  public SpriteRenderer sprite;
  public AnimatedSprite ownerSpriteAnimator;
  public GameObject prefabSprite;
  public Sprite overrideSprite;
  public ResourceSprite resSprite;
  private Vector3 _lastPt;
  private List<TrailRecord> _trails = new List<TrailRecord>();
  /// <summary>
  /// Compared with a squared distance, so 5 means about 2.24 units of movement; trailGap works the
  /// same way.
  /// </summary>
  public float recordMinDist = 5;
  /// <summary>
  /// A positive value caps the record count; zero or less switches to expiry after recordDt
  /// seconds.
  /// </summary>
  public int recordMax = 30;
  public float recordDt = 0;
  public float trailGap = 10;
  public int maxTrails = 3;
  public float initAlpha = 1.0f;
  /// <summary>
  /// Alpha is initAlpha plus age times alphaDiff, e.g. 1 + 30 * -0.01 = 0.7 after 30 seconds.
  /// </summary>
  public float alphaDiff = -0.01f;
  public float scaleX = 1.0f;
  public float scaleY = 1.0f;
  public float offsetY = 0f;
  public float randomX = 0f;
  public float randomY = 0f;

  public void LateUpdate()
  {
    UpdateTrail();
  }

  /// <summary>
  /// Sprites spawned for one frame only, for records without their own object; they are returned
  /// and rebuilt each frame.
  /// </summary>
  private List<GameObject> _trailSprites = new List<GameObject>();
  private void UpdateTrail()
  {
    if (!trailEnabled)
    {
      // When disabled, one oldest record is removed per frame, so the trail shrinks gradually
      // instead of vanishing.
      if (_trails.Count > 0)
      {
        _trails[0].Dispose();
        _trails.RemoveAt(0);
      }
    }
    else
    {
      if (sprite.sprite != null)
      {
        var md = unitTransform.position - _lastPt;
        md.z = 0;
        // E.g. moving 3 units gives 9 > 5, so a record is made and _lastPt advances.
        if (md.sqrMagnitude > recordMinDist)
        {
          var tr = new TrailRecord(unitTransform.position, overrideSprite ? overrideSprite : sprite.sprite);
          _trails.Add(tr);
          if (resSprite != null)
          {
            var spriteGo = ObjectPoolController.Instantiate(prefabSprite);
            var spriteRenderer = spriteGo.GetComponent<SpriteRenderer>();
            var animatedSprite = spriteGo.GetComponent<AnimatedSprite>();
            tr.spriteObject = spriteGo;
            animatedSprite.resSprite = resSprite;
            // The trail sprite plays the owner's current action if resSprite has it, otherwise
            // "Action".
            if (ownerSpriteAnimator.name != null && resSprite.HasAction(ownerSpriteAnimator.name))
              animatedSprite.Play(ownerSpriteAnimator.name, 1);
            else
              animatedSprite.Play("Action", 1);
            animatedSprite.Reset();
            spriteGo.SetActive(true);
            spriteGo.transform.localScale = new Vector2(scaleX, scaleY);
            var pos = new Vector3(tr.position.x, tr.position.y + (tr.sprite.bounds.size.y * offsetY));
            if (randomX > 0)
              pos.x += tr.sprite.bounds.size.x * (UnityEngine.Random.value * randomX * 2 - randomX);
            if (randomY > 0)
              pos.y += tr.sprite.bounds.size.y * (UnityEngine.Random.value * randomY * 2 - randomY);
            spriteRenderer.transform.position = pos;
            if (resSprite == null)
              spriteRenderer.sprite = tr.sprite;
            // Sorting is minus the rounded y divided by 3, e.g. y 300 gives -100, so lower trail
            // points draw in front.
            spriteRenderer.sortingOrder = Mathf.RoundToInt(tr.position.y) / 3 * -1;
          }
          _lastPt = unitTransform.position;
          _lastPt.z = 0;
        }
      }

      if (recordMax > 0)
      {
        while (_trails.Count > recordMax)
        {
          _trails[0].Dispose();
          _trails.RemoveAt(0);
        }
      }
      else
      {
        // The index only advances when nothing was removed, because RemoveAt shifts later records
        // down.
        for (int i = 0; i < _trails.Count;)
        {
          if (_trails[i].time + recordDt < Time.time)
          {
            _trails[i].Dispose();
            _trails.RemoveAt(i);
          }
          else
            ++i;
        }
      }
    }

    // Iterates over a copy while returning last frame's sprites to the pool.
    foreach (var v in _trailSprites.ToArray())
      ObjectPoolController.Destroy(v);
    _trailSprites.Clear();

    if (_trails.Count == 0)
      return;
    int trailCount = 0;
    var prevPt = Vector3.zero;
    for (int i = 0; i < _trails.Count; ++i)
    {
      var tr = _trails[i];
      // The first record is always drawn; later ones are skipped when within trailGap squared of
      // the last drawn, e.g. with gap 10, 3 units away (9) is skipped and 4 (16) is drawn.
      if (i != 0 && (prevPt - tr.position).sqrMagnitude <= trailGap)
        continue;
      if (resSprite != null && tr.spriteObject != null)
      {
        var sr = tr.spriteObject.GetComponent<SpriteRenderer>();
        // Records with their own sprite only get their fade updated.
        sr.material.color = new Color(1, 1, 1, initAlpha + ((Time.time - tr.time) * alphaDiff));
      }
      else
      {
        var spriteGo = ObjectPoolController.Instantiate(prefabSprite);
        var spriteRenderer = spriteGo.GetComponent<SpriteRenderer>();
        var animatedSprite = spriteGo.GetComponent<AnimatedSprite>();
        _trailSprites.Add(spriteGo);

        spriteGo.SetActive(true);
        spriteGo.transform.localScale = new Vector2(scaleX, scaleY);
        var pos = new Vector3(tr.position.x, tr.position.y + (tr.sprite.bounds.size.y * offsetY));
        if (randomX > 0)
          pos.x += tr.sprite.bounds.size.x * (UnityEngine.Random.value * randomX * 2 - randomX);
        if (randomY > 0)
          pos.y += tr.sprite.bounds.size.y * (UnityEngine.Random.value * randomY * 2 - randomY);
        spriteRenderer.transform.position = pos;
        if (resSprite == null)
          spriteRenderer.sprite = tr.sprite;
        spriteRenderer.sortingOrder = Mathf.RoundToInt(tr.position.y) / 3 * -1;
        spriteRenderer.material.color = new Color(1, 1, 1, initAlpha + ((Time.time - tr.time) * alphaDiff));
      }
      prevPt = tr.position;
      // Both kinds of record count toward maxTrails; zero or less means no cap.
      if (maxTrails > 0)
        if (++trailCount >= maxTrails)
          break;
    }
  }

  public void ClearTrail()
  {
    for (int i = 0; i < _trails.Count; ++i)
      _trails[i].Dispose();
    _trails.Clear();
    foreach (var v in _trailSprites.ToArray())
    {
      // Objects already destroyed test false and are skipped.
      if (!v)
        continue;
      ObjectPoolController.Destroy(v);
    }
    _trailSprites.Clear();
  }

  public void OnDestroy()
  {
    // Cleanup is skipped while a level is loading.
    if (Application.isLoadingLevel)
      return;
    ClearTrail();
  }

  public void HandleData(ResourceItem data)
  {
    // Without trail data all current settings stay; trailEnabled is never changed here.
    if (data.trail == null)
      return;
    overrideSprite = data.trail.sprite;
    resSprite = data.trail.resSprite;
    recordMinDist = data.trail.recordMinDist;
    recordMax = data.trail.recordMax;
    recordDt = data.trail.recordDt;
    trailGap = data.trail.trailGap;
    maxTrails = data.trail.maxTrails;
    initAlpha = data.trail.initAlpha;
    alphaDiff = data.trail.alphaDiff;
    offsetY = data.trail.offsetY;
    scaleX = data.trail.scaleX;
    scaleY = data.trail.scaleY;
    randomX = data.trail.randomX;
    randomY = data.trail.randomY;
  }
}
