using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 같은 높이의 행을 가진 테이블. 셀은 이 transform 의 직접 자식으로 만든다 (행 번호 = 활성 자식의 순서).
/// 셀 템플릿(prefabCell)은 비활성으로 둔다.
/// </summary>
public class UITableView : MonoBehaviour
{
	public delegate void CellCallback(int index, GameObject obj);
	public delegate void ClickCallback(int index);

	public GameObject prefabCell;
	public float rowHeight = 100f;
	/// <summary>세로 스크롤 위치 (1 = 맨 위, 0 = 맨 아래)</summary>
	public float scrollPosition = 1f;

	private int _count;
	private CellCallback _cellCallback;
	private ClickCallback _clickCallback;
	private readonly List<GameObject> _cells = new List<GameObject>();

	public int count
	{
		get { return _count; }
	}

	public void Initialize(int count, CellCallback cellCallback, ClickCallback clickCallback = null)
	{
		_count         = count;
		_cellCallback  = cellCallback;
		_clickCallback = clickCallback;
		ReloadData();
	}

	/// <summary>
	/// 셀을 모두 지우고 행마다 새로 만들어 채운다
	/// </summary>
	public void ReloadData()
	{
		// Only cells listed in _cells are destroyed. The template itself stays.
		DestroyCells(_cells);
		if (prefabCell != null)
			prefabCell.SetActive(false);

		for (int i = 0; i < _count; ++i) {
			// Copied per loop pass so each click lambda keeps its own index.
			int index = i;
			GameObject cell = CreateCell(prefabCell, transform, _clickCallback == null ? null : (UnityAction)(() => _clickCallback(index)));
			_cells.Add(cell);
			if (_cellCallback != null)
				_cellCallback(index, cell);
		}
	}

	public void ScrollsToTop()
	{
		scrollPosition = 1f;
	}

	public void ScrollsToBottom()
	{
		scrollPosition = 0f;
	}

	/// <summary>
	/// 템플릿을 parent 아래에 복사해 켠다. onClick 이 있으면 셀의 Button(없으면 붙인다)에 건다.
	/// </summary>
	internal static GameObject CreateCell(GameObject prefab, Transform parent, UnityAction onClick)
	{
		GameObject cell;
		if (prefab != null) {
			cell = Instantiate(prefab, parent, false);
		}
		else {
			cell = new GameObject("Cell");
			cell.transform.SetParent(parent, false);
		}

		if (onClick != null) {
			Button bt = cell.GetComponent<Button>();
			if (bt == null)
				bt = cell.AddComponent<Button>();
			bt.onClick.AddListener(onClick);
		}
		// Copies of the inactive template start inactive, so they are switched on here.
		cell.SetActive(true);
		return cell;
	}

	internal static void DestroyCells(List<GameObject> cells)
	{
		foreach (GameObject cell in cells) {
			if (cell == null)
				continue;
			// Deactivated first because Destroy is deferred. A dying cell would otherwise still
			// count as an active child and shift row numbers.
			cell.SetActive(false);
			Destroy(cell);
		}
		// The list is cleared even when entries were already destroyed.
		cells.Clear();
	}
}
