/*
 * Redraws the bingo popup from tbingo: point costs, the number grid with check marks, the line
 * rewards with which ones are earned, the final reward, and which button group shows. A cell
 * picked since the last refresh (_newPickedIndex) gets one punch animation, then the index is
 * reset to -1 so it does not replay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

// Popup_Bingo 의 Refresh: 판, 보상, 버튼을 그린다
public partial class Popup_Bingo
{
	/// <summary>
	/// 줄 i (가로 0~4, 세로 5~9, 대각선 10~11) 의 칸 번호들
	/// </summary>
	static int[] GetLine(int i)
	{
		int[] line = new int[5];
		for (int k = 0; k < 5; ++k)
			line[k] = i < 5 ? i * 5 + k : i < 10 ? k * 5 + (i - 5) : i == 10 ? k * 6 : (k + 1) * 4;
		return line;
	}

	public void Refresh(bool isBingo)
	{
		txtBingoPoints.text = string.Format("{0:n0}", bingoPoints);

		Dictionary<string, string> points = GameData.Get().GetDict("Bingo_Points");
		txtPoints_Do.text                 = points["Do"];
		txtPoints_CorrectOpen.text        = points["CorrectOpen"];
		txtPoints_Change_FinalReward.text = tbingo.freeChangeFinalRewardItem ? LocalizerUtility.L("Free") : points["ChangeFinalReward"];
		txtPoints_Change_Board.text       = tbingo.freeChangeBingoBoard ? LocalizerUtility.L("Free") : points["ChangeBoard"];

		// 판
		while (_cells.Count < tbingo.numbers.Count)
			_cells.Add(Utility.Clone(prefabCell));
		bool allOpen = true;
		for (int i = 0; i < _cells.Count; ++i)
		{
			GameObject cell = _cells[i];
			bool open = tbingo.opens[i];
			allOpen &= open;
			Utility.Get<Text>(cell, "Number").text = "" + tbingo.numbers[i];
			Utility.Get(cell, "Check").SetActive(open);
			if (i == _newPickedIndex)
				cell.transform.DOPunchScale(Vector3.one * 0.3f, 0.5f);
		}
		_newPickedIndex = -1;

		// 줄 보상
		for (int i = 0; i < tbingo.rewards.Count && i < sprRewards.Length; ++i)
		{
			ResourceItem resItem = ResourceManager.Get().GetItemByID(tbingo.rewards[i]);
			if (resItem != null && resItem.unit != null) {
				sprRewards[i].resSprite = resItem.unit.resSprite;
				sprRewards[i].Play("down");
			}
			// A line's reward counts as got only when all five of its cells are open.
			bool got = System.Array.TrueForAll(GetLine(i), k => tbingo.opens[k]);
			Utility.SetActive(imgGotRewards[i], got);
		}

		RefreshFinalReward();
		// allOpen is true only when every cell is open; it shows the final reward as got and swaps
		// groupButtons1 for groupButtons2.
		Utility.SetActive(imgGotFinalReward, allOpen);
		groupButtons1.SetActive(!allOpen);
		groupButtons2.SetActive(allOpen);

		UpdateNextInitializationTime();

		if (isBingo)
			contents.transform.DOPunchScale(Vector3.one * 0.1f, 0.5f);
	}
}
