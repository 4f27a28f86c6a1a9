/*
 * Shows a fill bar that advances at a fixed rate and can hide itself after a delay. Refresh sets
 * the state and Update advances it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Panel_ProgressState : MonoBehaviour
{
    float progress;
    float speed;
    public Image imgProgress ;
	

	public void Refresh(bool show, float progress, float speed, float hideAfter)
	{
		Utility.SetActive(this, show);
		this.progress = progress;
		this.speed = speed;
		CancelInvoke("OnCountDownEnd");
		// Any earlier hide timer is cancelled, and a negative hideAfter keeps the panel shown.
		if (hideAfter >= 0f) Invoke("OnCountDownEnd", hideAfter);
	}

	public void Update()
    {
        progress += speed * Time.deltaTime;
        // Fill is capped at 1. Starting at progress 0 with speed 0.5, the bar fills in 2 s.
        imgProgress.fillAmount = Mathf.Min(progress, 1);
	}

    void OnCountDownEnd()
    {
        Utility.SetActive(this, false);
    }
}
