using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Panel_ProgressState : MonoBehaviour
{
    float progress;
    float speed;
    public Image imgProgress ;
	

	public void Update()
    {
        progress += speed * Time.deltaTime;
        imgProgress.fillAmount = Mathf.Min(progress, 1);
	}

    void OnCountDownEnd()
    {
        Utility.SetActive(this, false);
    }
}
