/*
 * Scrolls megaphone messages right to left across a strip, one queued text at a time. Write queues
 * text, and the _Update coroutine polls every second and spawns the next cell once there is room
 * after the previous one. GenerateCell tweens each cell across the strip and then destroys it. The
 * queue, cells and counter are static and the cells survive scene loads, so a new panel instance
 * adopts running cells in Start and releases them in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using network;
using DG.Tweening;

public class Panel_Megaphone : MonoBehaviour
{
    /// <summary>
    /// The most recently spawned cell. Unity's null check turns false once it is destroyed, which
    /// lets the next text start immediately.
    /// </summary>
    static RectTransform _lastCell;
    static List<KeyValuePair<string, Color>> _texts = new List<KeyValuePair<string, Color>>();
    static List<GameObject> _aliveCells = new List<GameObject>();
    /// <summary>
    /// Counts replays of the final text.
    /// </summary>
    static int _sameTextCounter = 0;
    float _width;

    public RectTransform rt;
    public GameObject prefabCell;
    public Button btBuy;

    public void Start()
    {
        prefabCell.SetActive(false);

        foreach(var cell in _aliveCells)
        {
            // Re-parents cells carried over from a previous scene into this panel.
            cell.transform.SetParent(prefabCell.transform.parent, false);
            cell.transform.SetAsFirstSibling();
        }
        StartCoroutine(_Update());
    }

    public void OnDestroy()
    {
        foreach (var cell in _aliveCells)
        {
            // Detaches cells so destroying this panel does not destroy them with it.
            cell.transform.SetParent(null, false);
        }
    }

    public void Refresh()
    {
        var room = MyGameManager.Get().room;
        if (room == null)
            return;
        if(btBuy)
        {
            Utility.SetActive(btBuy, !room.isPlaying);
        }
    }

    IEnumerator _Update()
    {
        // The strip width is measured once, when the coroutine starts.
        Bounds bounds = RectTransformUtility.CalculateRelativeRectTransformBounds(rt);
        _width = bounds.size.x;
        while (true)
        {
            yield return new WaitForSeconds(1f);
            // An exception in one tick is swallowed and polling continues the next second.
            try
            {
                if (_texts.Count > 0)
                {
                        if (!_lastCell)
                        {
                            StartCoroutine(GenerateCell(_texts[0].Key, _texts[0].Value));
                            _texts.RemoveAt(0);
                        }
                        else
                        {
                            float right = _lastCell.anchoredPosition.x + _lastCell.sizeDelta.x;
                            // The next text starts once at least 80 units of strip are free after
                            // the previous cell's right edge. For example, width 800 and right
                            // edge 700 leave 100, so it spawns.
                            if (_width - right >= 80)
                            {
                                StartCoroutine(GenerateCell(_texts[0].Key, _texts[0].Value));
                                _texts.RemoveAt(0);
                            }
                        }
                }
            }
            catch (System.Exception) { }
        }

    }

    IEnumerator GenerateCell(string text, Color color)
    {
        var cell = Utility.Clone(prefabCell, true);
        var cellText = Utility.Get<Text>(cell);
        cellText.text = text;
        cellText.color = color;            
        RectTransform lastCell = _lastCell = Utility.Get<RectTransform>(cell);
        // Starts at the strip's right edge.
        lastCell.anchoredPosition = new Vector2(_width, lastCell.anchoredPosition.y);
        // Waits a frame before reading sizeDelta for the tween, so the size reflects layout done
        // after the text was set.
        yield return null;
        // Moves width plus cell size in (width + size) / 50 seconds, a constant 50 units per
        // second. Width 800 and size 200 travel 1000 units in 20 s.
        lastCell.DOAnchorPos(new Vector2(-lastCell.sizeDelta.x, lastCell.anchoredPosition.y), (_width + lastCell.sizeDelta.x) / 50f).SetEase(Ease.Linear).OnComplete(() =>
        {
            // If this is still the newest cell and nothing is queued, the text is queued again.
            // Write zeroes the counter, so it is saved and restored around the call. The text
            // therefore shows three times in total: counts 1 and 2 replay, and 3 stops.
            if (_lastCell == lastCell && _texts.Count == 0)
            {
                if (++_sameTextCounter < 3)
                {
                    var __sameTextCounter = _sameTextCounter;
                    Write(text, color);
                    _sameTextCounter = __sameTextCounter;
                }
            }
            _aliveCells.Remove(lastCell.gameObject);
            GameObject.Destroy(lastCell.gameObject);
        });
        lastCell.SetAsFirstSibling();
        _aliveCells.Add(cell);
        // Keeps the cell alive across scene loads; the static list lets the next panel adopt it.
        GameObject.DontDestroyOnLoad(cell);
    }

    public void Write(string text, Color color)
    {
        // New text from outside resets the replay count.
        _sameTextCounter = 0;
        _texts.Add(new KeyValuePair<string, Color>(text, color));
    }

    public void OnBuyMegaphone()
    {
        MyGameManager.Get().scene.PlayClick();
        var popup = MyGameManager.Get().ShowPopup("Popup_InputMegaphone") as Popup_InputMegaphone;
        popup.Initialize((text, isSpecial, color) =>
        {
            // Returns true to the input popup after sending; the result arrives in
            // HandleBuyItemResult.
            WorldClient.Get().SendPacket(Packet.Type.BuyMegaphone, new BuyMegaphone() { text = text, special = isSpecial, color = color.ToColor() }, HandleBuyItemResult);
            return true;
        }, 24);
    }

    void HandleBuyItemResult(Packet p)
    {
        if (p == null)
            return;

        var ps = p.Get<BuyItemResult>();
        MyGameManager.Get().HandleCommonStatus(ps.status, ps.message);
        MyGameManager.Get().HideLoading();
        if (StatusCode.IsSuccess(ps.status))
        {
            // On success the server's player state replaces the local copy.
            MyGameManager.Get().myPlayer.tplayer = ps.player;
        }
    }
}
