/*
 * Shows this panel only while the room, read from the game scene, is playing.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class Panel_Game : MonoBehaviour
{
    public GameObject panelMyJob;
    public Image imgMyJob;
    public Text txtMyJob;

    public void Refresh()
    {
        var room = Scene_Game.Get().room;
        Utility.SetActive(this, room.isPlaying);
    }
}
