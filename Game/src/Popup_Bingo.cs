/*
 * Shows a 5×5 bingo board kept in step with the server. Start hides the contents, asks for the
 * board with GetBingo and starts a timer coroutine, and each reply replaces bingoPoints and tbingo
 * before calling Refresh. Each player action (draw, corrected open, changing the final reward or
 * the board, clearing the reset timer) sends one packet and, on success, copies the returned
 * points and board state back into those two fields. A draw also marks the opened cell locally and
 * checks the lines through it so a bingo can be signalled. The timer rewrites the countdown to the
 * next reset, and the ruby price for skipping it, about every 0.9 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using ProtoBuf;
using DG.Tweening;


using network;

public partial class Popup_Bingo : UIPopup
{
	public Text txtBingoPoints;
	public Text txtNotify;
	public Text txtPoints_Do;
	public Text txtPoints_CorrectOpen;
	public Text txtPoints_Change_FinalReward;
	public Text txtPoints_Change_Board;
	public Text txtFinalRewardName;
	public Text txtNextInitializationTime;
	public Text txtClearNextInitializationTimePrice;

	public AnimatedSprite sprFinalReward;
	public Image imgGotFinalReward;
	public AnimatedSprite[] sprRewards;
	public Image[] imgGotRewards;

	public GameObject prefabCell;

	public GameObject groupButtons1;
	public GameObject groupButtons2;

	List<GameObject> _cells = new List<GameObject>();

	/// <summary>
	/// Index of the cell opened by the latest draw, or -1 before any draw in this popup; it is set
	/// inside HandleBuyBingoResult.
	/// </summary>
	int _newPickedIndex = -1;

	int bingoPoints;
	TBingo tbingo;

	public override void Start()
	{
		// Contents stay hidden until the GetBingo reply arrives; a null reply hides the whole
		// popup instead.
		contents.SetActive(false);
		prefabCell.SetActive(false);
		txtNotify.text = string.Empty;

		RequestUpdate();

		// The timer starts before tbingo exists; UpdateNextInitializationTime returns early until
		// the first reply fills it.
		StartCoroutine(_UpdateTimer());
	}

	public void RequestUpdate()
	{
		WorldClient.Get().SendPacket(Packet.Type.GetBingo, new GetBingo(), packet =>
		{
			if (packet == null)
			{
				Hide();
				return;
			}

			contents.SetActive(true);

			var r = Utility.Get<GetBingo.Result>(packet);

			bingoPoints = r.bingoPoints;

			tbingo = r.tbingo;

			Refresh(false);
		});
	}

	public void OnDoBingo()
	{
		PlayClick();

		WorldClient.Get().SendPacket(Packet.Type.BuyBingo, new BuyBingo() { isCorrect = false }, HandleBuyBingoResult);
	}

	public void OnCorrectOpen()
	{
		PlayClick();

		MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Popup_Bingo_CorrectOpen_YesNo"), result =>
		{
			if (result > 0)
				WorldClient.Get().SendPacket(Packet.Type.BuyBingo, new BuyBingo() { isCorrect = true }, HandleBuyBingoResult);
		});
	}

	/// <summary>
	/// Shared reply handler for both OnDoBingo and OnCorrectOpen; a null packet is ignored and a
	/// failed status goes to the common status handler.
	/// </summary>
	void HandleBuyBingoResult(Packet packet)
	{
		if (packet == null)
			return;

		var r = Utility.Get<BuyBingo.Result>(packet);

		if (StatusCode.IsSuccess(r.status))
		{
			bingoPoints = r.bingoPoints;

			var isBingo = false;

			// A negative pickedIndex means no cell was opened, so no sound or line check happens,
			// but Refresh and the notice still run.
			if (r.pickedIndex >= 0)
			{
				AudioController.Play("fx_open_bingo");

				// Board cells are stored row by row in opens, with index = row * 5 + column.
				tbingo.opens[_newPickedIndex = r.pickedIndex] = true;

				// 가로 빙고
				var lineIndex = r.pickedIndex / 5;
				// Row check: pickedIndex 13 gives row 13 / 5 = 2, so cells 10 to 14 are tested.
				isBingo = true;
				for (var i = 0; i < 5; ++i)
				{
					if (!tbingo.opens[lineIndex * 5 + i])
					{
						isBingo = false;
						break;
					}
				}

				// 세로 빙고
				if (!isBingo)
				{
					// Column check: 13 % 5 = 3 tests cells 3, 8, 13, 18 and 23.
					lineIndex = r.pickedIndex % 5;
					isBingo = true;
					for (var i = 0; i < 5; ++i)
					{
						if (!tbingo.opens[i * 5 + lineIndex])
						{
							isBingo = false;
							break;
						}
					}
				}

				// 오른쪽 아래 빙고
				if (!isBingo && r.pickedIndex % 6 == 0)
				{
					// Only cells 0, 6, 12, 18 and 24 have index % 6 == 0, and those are exactly
					// the diagonal read here as i * 6.
					isBingo = true;
					for (var i = 0; i < 5; ++i)
					{
						if (!tbingo.opens[i * 6])
						{
							isBingo = false;
							break;
						}
					}
				}

				// 왼쪽 아래 빙고
				if (!isBingo && r.pickedIndex > 0 && r.pickedIndex < 24 && r.pickedIndex % 4 == 0)
				{
					// The range 0 < index < 24 with index % 4 == 0 leaves only 4, 8, 12, 16 and
					// 20, the other diagonal, which the loop reads as i * 4 for i from 1 to 5.
					isBingo = true;
					for (var i = 1; i <= 5; ++i)
					{
						if (!tbingo.opens[i * 4])
						{
							isBingo = false;
							break;
						}
					}
				}

				// Checks stop at the first complete line, so isBingo only says that at least one
				// line through the new cell is full; cell 12 is the one cell that can reach all
				// four checks.
				if (isBingo)
				{
					AudioController.Play("fx_bingo");
				}
			}

			// Refresh runs after bingoPoints and opens are updated, so it draws the new state.
			Refresh(isBingo);

			txtNotify.text = LocalizerUtility.L("Popup_Bingo_Notify", r.pickedNumber);
			// Alpha starts at zero and DOFade raises it to one over half a second, so each
			// result's notice fades in anew.
			txtNotify.color = new Color(1f, 1f, 1f, 0f);
			txtNotify.DOFade(1, 0.5f);
		}
		else
		{
			MyGameManager.Get().HandleCommonStatus(r.status, r.message);
		}
	}

	public void OnChangeFinalReward()
	{
		PlayClick();

		MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Popup_Bingo_Change_FinalReward_YesNo"), result =>
		{
			if (result > 0)
				WorldClient.Get().SendPacket(Packet.Type.ChangeBingoFinalReward, new ChangeBingoFinalReward(), packet =>
				{
					if (packet == null)
						return;

					var r = Utility.Get<ChangeBingoFinalReward.Result>(packet);

					if (StatusCode.IsSuccess(r.status))
					{
						bingoPoints = r.bingoPoints;

						// The free change is marked as used locally, and the final-reward fields
						// are copied one by one instead of replacing tbingo.
						tbingo.freeChangeFinalRewardItem = false;
						tbingo.finalReward = r.finalRewardItemID;
						tbingo.finalRewardGrade = r.finalRewardItemGrade;
						tbingo.finalRewardCount = r.finalRewardItemCount;
						tbingo.finalRewardDay = r.finalRewardItemDay;

						Refresh(false);
					}
					else
					{
						MyGameManager.Get().HandleCommonStatus(r.status, r.message);
					}
				});
		});
	}

	public void OnChagneBoard()
	{
		PlayClick();

		MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Popup_Bingo_Change_Board_YesNo"), result =>
		{
			if (result > 0)
				WorldClient.Get().SendPacket(Packet.Type.ChangeBingoBoard, new ChangeBingoBoard(), packet =>
				{
					if (packet == null)
						return;

					var r = Utility.Get<ChangeBingoBoard.Result>(packet);

					if (StatusCode.IsSuccess(r.status))
					{
						bingoPoints = r.bingoPoints;

						// Unlike a reward change, a board change replaces the whole tbingo from
						// the reply.
						tbingo = r.tbingo;

						Refresh(false);
					}
					else
					{
						MyGameManager.Get().HandleCommonStatus(r.status, r.message);
					}
				});
		});
	}

	public void OnClearNextInitializationTime()
	{
		PlayClick();

		// ShowAlert returns the alert popup, which is used below to relabel its Yes button.
		var tp = MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Popup_Bingo_ClearNextInitializationTime_YesNo"), result =>
		{
			if (result > 0)
				WorldClient.Get().SendPacket(Packet.Type.ClearNextInitializationTime, new ClearNextInitializationTime(), packet =>
				{
					if (packet == null)
						return;

					var r = Utility.Get<ClearNextInitializationTime.Result>(packet);

					if (StatusCode.IsSuccess(r.status))
					{
						bingoPoints = r.bingoPoints;

						tbingo = r.tbingo;

						Refresh(false);
					}
					else
					{
						MyGameManager.Get().HandleCommonStatus(r.status, r.message);
					}
				});
		});

		{
			var tp_text = tp.btYes.Get<Text>("Text");

			if (tp_text != null)
			{
				// The label's UITranslator is switched off before the text is written; the price
				// shown is whatever UpdateNextInitializationTime last wrote, so it can be up to
				// about 0.9 seconds old.
				tp_text.Get<UITranslator>().enabled = false;

				tp_text.text = txtClearNextInitializationTimePrice.text;
			}
		}
	}

	/// <summary>
	/// Loops without end; each pass waits 0.9 seconds before updating, so the first update lands
	/// about 0.9 seconds after Start.
	/// </summary>
	IEnumerator _UpdateTimer()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.9f);

			UpdateNextInitializationTime();
		}
	}

	void RefreshFinalReward()
	{
		// Unit items show as an animated sprite sized to the unit's width and height, and other
		// items as a still sprite; an unknown ID leaves the previous image and name unchanged.
		var resItem = ResourceManager.Get().GetItemByID(tbingo.finalReward);

		if (resItem != null)
		{
			if (resItem.unit != null)
			{
				sprFinalReward.enabled = true;
				sprFinalReward.resSprite = resItem.unit.resSprite;
				sprFinalReward.Play("down");
				sprFinalReward.uiImage.rectTransform.sizeDelta = new Vector2(resItem.unit.width, resItem.unit.height);
			}
			else
			{
				sprFinalReward.enabled = false;
				sprFinalReward.resSprite = null;
				sprFinalReward.uiImage.sprite = resItem.sprite;
			}

			txtFinalRewardName.text = resItem.name;
		}
	}

	void UpdateNextInitializationTime()
	{
		if (tbingo == null)
			return;

		// nextInitializationTimeAt is divided by 1000, so it is read as milliseconds against
		// Utility.GetTime in seconds; a reset 7,200 seconds away gives leftTime 7200 and leftMin
		// 120.
		var leftTime = (int)(tbingo.nextInitializationTimeAt / 1000.0 - Utility.GetTime());
		txtNextInitializationTime.text = Utility.ToLeftTimeFormat(leftTime);

		var ruby = 0;
		// The Bingo_ResetTimeRuby table is parsed again on every tick; each key and value must
		// parse as an int, and two keys that parse to the same int make Add throw.
		var data = GameData.Get().GetDict("Bingo_ResetTimeRuby");
		var sdict = new SortedDictionary<int, int>();
		foreach (var p in data)
			sdict.Add(int.Parse(p.Key), int.Parse(p.Value));

		var leftMin = leftTime / 60;
		// Picks the value of the largest key strictly below leftMin: with keys 0 and 60 and
		// leftMin 120 the 60 entry wins, at leftMin 60 the 0 entry wins, and if no key is below
		// leftMin the price stays 0.
		foreach (var p in sdict.OrderByDescending(d => d.Key))
			if (leftMin > p.Key)
			{
				ruby = p.Value;
				break;
			}

		txtClearNextInitializationTimePrice.text = LocalizerUtility.L("CashMoney_F", ruby);

		_UpdateTimer();
	}

	public void OnRewardDetail(int rewardID)
	{
		var tp = MyGameManager.Get().ShowPopup("Popup_ItemTooltip") as Popup_ItemTooltip;

		// IDs below 12 index the per-line reward arrays in tbingo; any other ID shows the final
		// reward.
		if (rewardID < 12)
			tp.Initialize(tbingo.rewards[rewardID], tbingo.rewardCounts[rewardID], tbingo.rewardDays[rewardID]);
		else
			tp.Initialize(tbingo.finalReward, tbingo.finalRewardCount, tbingo.finalRewardDay);
	}
}
