/*
 * Builds a sectioned list from callbacks. ReloadData creates one child object per section and, for
 * each row the row-count callback reports, a cell from that section's template. Each cell is
 * filled through the cell callback, and its click is wired to the click callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 섹션이 여럿인 테이블. 섹션마다 이 transform 아래에 자식 하나(Section0, Section1 ...)를 만들고
/// 그 아래에 행 셀을 둔다 (빈 섹션도 만든다).
/// </summary>
public class UIMultiSectionTableView : MonoBehaviour
{
	/// <summary>섹션별 셀 템플릿 (모자라면 마지막 것을 쓴다)</summary>
	public GameObject[] prefabs;
	public int numberOfSections = 3;
	public float scrollPosition = 1f;

	private Func<int, int> _rowsInSection;
	private Action<int, int, GameObject> _cellCallback;
	private Action<int, int> _clickCallback;
	private readonly List<GameObject> _sections = new List<GameObject>();

	public void Initialize(Func<int, int> rowsInSection, Action<int, int, GameObject> cellCallback, Action<int, int> clickCallback)
	{
		_rowsInSection = rowsInSection;
		_cellCallback  = cellCallback;
		_clickCallback = clickCallback;
		ReloadData();
	}

	public void ReloadData()
	{
		UITableView.DestroyCells(_sections);
		if (_rowsInSection == null)
			return;

		int count = prefabs != null ? prefabs.Length : 0;
		foreach (GameObject prefab in prefabs ?? new GameObject[0])
			if (prefab != null)
				prefab.SetActive(false);

		// The number of sections is the larger of numberOfSections and the template count, so
		// empty sections still get a child.
		int sections = Mathf.Max(numberOfSections, count);
		for (int s = 0; s < sections; ++s) {
			GameObject goSection = new GameObject("Section" + s);
			goSection.transform.SetParent(transform, false);
			_sections.Add(goSection);

			// Sections past the last template reuse it: with 2 templates and 3 sections, sections
			// 0, 1 and 2 use templates 0, 1 and 1.
			GameObject prefab = count > 0 ? prefabs[Mathf.Min(s, count - 1)] : null;
			int rows = _rowsInSection(s);
			for (int r = 0; r < rows; ++r) {
				// Copies of the loop indices are captured so that each click reports its own
				// section and row.
				int section = s, row = r;
				GameObject cell = UITableView.CreateCell(prefab, goSection.transform, _clickCallback == null ? null : (UnityAction)(() => _clickCallback(section, row)));
				if (_cellCallback != null)
					_cellCallback(section, row, cell);
			}
		}
	}

	public void ScrollsToTop()
	{
		scrollPosition = 1f;
	}
}
