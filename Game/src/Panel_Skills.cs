/*
 * Keeps one pooled button per skill, keyed by dataID, and syncs them with the list passed to
 * Refresh. Clicking a button, or pressing the number key that matches its position, asks the
 * player unit to use the skill. Every frame each cell fills its Casting image with the time
 * remaining relative to castTime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using network;
using UnityEngine.UI;

public class Panel_Skills : MonoBehaviour {

	/// <summary>
	/// Sorted by dataID, so key 1 maps to the lowest id, key 2 to the next, and so on.
	/// </summary>
	private IDictionary<long, Cell> _cells = new SortedDictionary<long, Cell>();
	public GameObject prefabCell;

	private class Cell
	{
		public GameObject obj;
		public TSkill tskill;
		private Image _imgCasting;
		private ResourceSkill _resSkill;
		
		public Cell(TSkill tskill, GameObject obj)
		{
			this.tskill = tskill;
			this.obj = obj;
			_imgCasting = obj.Get<Image>("Casting");
			_resSkill = ResourceSkill.Get(tskill.dataID);

			Refresh(tskill);
		}

		public void Refresh(TSkill target)
		{

		}

		public void Destroy()
		{
			if (obj)
			{
				Utility.PoolDestory(obj);
			}
		}
		
		public void Update()
		{
			long remainMS = tskill.cooltimeAt - Utility.GetTimeLong();
			// Fraction remaining: 1500 ms left of a 3 s cast gives 0.5; it is 0 once time has
			// passed or when castTime is about zero.
			_imgCasting.fillAmount = (remainMS <0 || _resSkill.castTime <= Mathf.Epsilon) ? 0 : remainMS / 1000f / _resSkill.castTime;
		}
	}

	public void Awake()
	{
		prefabCell.SetActive(false);
	}

	public void Refresh(List<TSkill> skills)
	{
	// remove non exist
	foreach(var cell in _cells.ToArray())
	{
		TSkill targetInfo = skills.Find(x => x.dataID == cell.Key);
		if (targetInfo != null)
		{
		// refresh
			cell.Value.Refresh(targetInfo);
		}
		else
		{
			cell.Value.Destroy();
			_cells.Remove(cell.Key);
		}
	}

	// add new
	foreach (TSkill s in skills.FindAll(x => !_cells.ContainsKey(x.dataID)))
	{
		ResourceSkill resSkill = ResourceSkill.Get(s.dataID);
		// Skills without resource data get no cell.
		if (resSkill == null)
			continue;
		GameObject cellObj = Utility.PoolClone(prefabCell);
		_cells[s.dataID] = new Cell(s, cellObj);
		cellObj.SetActive(true);
		cellObj.Get<Text>("Text").text = resSkill.name;
		Button btn = cellObj.Get<Button>();
		btn.onClick.RemoveAllListeners();
		btn.onClick.AddListener(() => {
			Scene_Game.Get().myPlayerUnit.UseSkill(s.dataID);
			return;
		});
	}
}

public void SetSkillCoolTime(long id, float castTime)
{
	Cell cell = null;		
	if (!_cells.TryGetValue(id, out cell))
		return;
	// castTime in seconds becomes an absolute deadline in milliseconds.
	cell.tskill.cooltimeAt = Utility.GetTimeLong() + (long)(castTime * 1000);
	cell.Refresh(cell.tskill);
}

public void Update()
{
	int i = 0;
	foreach(var cell in _cells.Values)
	{
		if (Input.GetKeyDown( string.Empty + (char)('1' + i) ))
		{
			Scene_Game.Get().myPlayerUnit.UseSkill(cell.tskill.dataID);
		}
		cell.Update();
		i++;
	}
}
}
