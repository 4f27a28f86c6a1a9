using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 행마다 템플릿과 높이가 다른 테이블 (채팅 등). 데이터는 UIAdvancedTableViewDelegate 가 준다.
/// 섹션마다 이 transform 아래에 자식 하나(Section0 ...)를 만들고 그 아래에 행 셀을 둔다.
/// </summary>
public class UIAdvancedTableView : MonoBehaviour
{
	public GameObject[] prefabs;
	/// <summary>세로 스크롤 위치 (1 = 맨 위, 0 = 맨 아래)</summary>
	public float scrollPosition = 1f;
	/// <summary>모든 행 높이의 합</summary>
	public float contentHeight;

	private UIAdvancedTableViewDelegate _delegate;
	private readonly List<GameObject> _sections = new List<GameObject>();

	/// <summary>
	/// 손가락으로 끄는 중인지
	/// </summary>
	public bool dragging { get; private set; }

	public void Initialize(UIAdvancedTableViewDelegate d)
	{
		_delegate = d;
		ReloadData();
	}

	public void ReloadData()
	{
		// Old sections and the height are cleared even without a delegate, so the table is then
		// left empty.
		UITableView.DestroyCells(_sections);
		contentHeight = 0f;
		if (_delegate == null)
			return;

		// Templates stay hidden. CreateCell turns on only the copies.
		foreach (GameObject prefab in prefabs ?? new GameObject[0])
			if (prefab != null)
				prefab.SetActive(false);

		int sections = _delegate.NumberOfSections();
		for (int s = 0; s < sections; ++s) {
			GameObject goSection = new GameObject("Section" + s);
			goSection.transform.SetParent(transform, false);
			_sections.Add(goSection);

			int rows = _delegate.NumberOfRowsInSection(s);
			for (int r = 0; r < rows; ++r) {
				// Copied per loop pass, so each click lambda keeps its own section and row.
				int section = s, row = r;
				GameObject cell = UITableView.CreateCell(GetPrefab(_delegate.PrefabIndexForRow(s, r)), goSection.transform, () => _delegate.RowClicked(section, row));
				_delegate.RefreshCellForRow(s, r, cell);
				contentHeight += _delegate.GetHeightForRow(s, r);
			}
		}
	}

	GameObject GetPrefab(int index)
	{
		if (prefabs == null || prefabs.Length == 0)
			return null;
		// Out-of-range indices clamp: 5 with three prefabs uses prefabs[2], and -1 uses
		// prefabs[0]. With no prefabs, a bare "Cell" is made.
		return prefabs[Mathf.Clamp(index, 0, prefabs.Length - 1)];
	}

	public void ScrollsToBottom()
	{
		scrollPosition = 0f;
	}

	/// <summary>
	/// 내용이 바뀐 뒤 스크롤 위치를 다시 맞춘다
	/// </summary>
	public void UpdateScroll()
	{
		// Only clamps to 0..1. Nothing else is recomputed.
		scrollPosition = Mathf.Clamp01(scrollPosition);
	}
}
