using UnityEngine;

/// <summary>
/// UIAdvancedTableView 의 데이터와 행 클릭을 맡는다
/// </summary>
public interface UIAdvancedTableViewDelegate
{
	int NumberOfSections();

	int NumberOfRowsInSection(int section);

	/// <summary>행에 쓸 셀 템플릿 (UIAdvancedTableView.prefabs 의 번호)</summary>
	int PrefabIndexForRow(int section, int row);

	/// <summary>
	/// Summed into contentHeight once per row, after RefreshCellForRow.
	/// </summary>
	int GetHeightForRow(int section, int row);

	void RefreshCellForRow(int section, int row, GameObject obj);

	void RowClicked(int section, int row);
}
