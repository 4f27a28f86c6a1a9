/*
 * Shows repair progress and the repaired unit's name, and between server updates advances the bar
 * locally by speed per second.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using network;

public class Panel_RepairState : MonoBehaviour
{
	private RepairStateUpdated _data;
	
	public Image imgProgress;
	public Text txtName;
	
	public void Refresh (RepairStateUpdated l)
	{
		_data = l;
		// The update's show flag toggles the whole panel.
		Utility.SetActive(this, l.show);
		imgProgress.fillAmount = l.progress;

		ResourceUnit runit = ResourceManager.Get().GetUnitByID(l.unitID);
		txtName.text = LocalizerUtility.L("Panel_RepairState_Name_F", runit != null ? runit.name : string.Empty);
	}
	
	public void Update()
	{
		_data.progress += _data.speed * Time.deltaTime;
		imgProgress.fillAmount = _data.progress;
	}
}
