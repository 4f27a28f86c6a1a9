/*
 * Builds the emoticon buttons once at Start and lets the game toggle the panel. Each entry of the
 * Emotions table becomes a cell showing a balloon sprite, and clicking one sends the entry's key
 * as chat and hides the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using network;

public class Panel_Emoticons : MonoBehaviour
{
    public ScrollRect scrollRect;
    public GameObject cellEmoticon;

	void Start()
	{
        // Without a world connection no cells are built, and Start does not run again, so the
        // panel stays empty.
        if (!WorldClient.Get().connected)
            return;
        var balloonResource = ResourceManager.Get().resBalloon;

        // deactivate cell emoticon.
        cellEmoticon.SetActive(false);

        foreach (var entry in GameData.Get().GetDict("Emotions"))
        {
            // 이모티콘 텍스처(sprite) 가져오기.
            var action = balloonResource.Get().GetAction(entry.Value);
            // Entries with no balloon action or no frames are skipped rather than shown blank.
            if (action == null)
                continue;

            if (action.shots.Length == 0)
                continue;

            // 이모티콘 클릭으로 chat 전송.
            var cell = Utility.Clone(cellEmoticon, true);

            Utility.Get<Image>(cell).sprite = action.shots[action.shots.Length - 1]; // 일단 sprite 중 마지막꺼 가져옴

            Utility.Get<Button>(cell).onClick.AddListener(() =>
            {
                Scene_Game.Get().SubmitChat(entry.Key);
                Hide();
            });
        }
	}

    public void Toggle()
    {
        if (Utility.IsActive(this))
        {
            Utility.SetActive(this, false);
        }
        else
        {
            // Resets the scroll content to its origin each time the panel opens.
            scrollRect.content.anchoredPosition = Vector2.zero;
            Utility.SetActive(this, true);
        }
    }

    public void Hide()
    {
        Utility.SetActive(this, false);
    }
}
