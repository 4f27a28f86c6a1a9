/*
 * Start fetches the player's collecting-event count, rank and reward steps, hides the popup on a
 * null reply or failed status, and then Refresh draws them. Reward slots come from a pack named in
 * the CollectingEvent table, and each slot gets a check once reached. Steps reached since the
 * previous visit are checked one by one with a shake. A rank tooltip fades in and hides itself
 * after five seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

using network;

public class Popup_CollectingEvent : UIPopup
{
	public Text txtCount;
	public Text txtRank;
	public Image imgIcon;

	public GameObject[] rewards;
	public CanvasGroup canvasRankTooltip;

	int count;
	int rank;

	/// <summary>
	/// Number of reward slots reached now and at the previous visit; slots below rewardStep are
	/// checked.
	/// </summary>
	int rewardStep;
	int prevRewardStep;

	public Sprite sprCoin;
	public Sprite sprRuby;

	public override void Start()
	{
		contents.SetActive(false);

		canvasRankTooltip.alpha = 0f;

		WorldClient.Get().SendPacket(Packet.Type.GetCollectingEvent, new network.GetCollectingEvent(), packet =>
		{
			if (packet == null)
			{
				Hide();
				return;
			}

			var ret = Utility.Get<network.GetCollectingEvent.Result>(packet);

			if (!StatusCode.IsSuccess(ret.status))
			{
				Hide();
				return;
			}

			contents.SetActive(true);

			count = ret.count;
			rank = ret.rank;

			rewardStep = ret.rewardStep;
			prevRewardStep = ret.prevRewardStep;

			Refresh();
		});
	}

	public override void Refresh()
	{
		txtCount.text = LocalizerUtility.L("Popup_CollectingEvent_Count_F", count);

		// A rank of zero or less shows the generic rank text instead of a number.
		if (rank > 0)
			txtRank.text = LocalizerUtility.L("Popup_CollectingEvent_Rank_F", rank);
		else
			txtRank.text = LocalizerUtility.L("Popup_CollectingEvent_Rank_Other");

		var dict = GameData.Get().GetDict("CollectingEvent");

		string packStr = null;
		long pack = 0;
		// Without a Reward entry the pack ID stays 0.
		if (dict.TryGetValue("Reward", out packStr))
		{
			pack = long.Parse(packStr);
		}

		var packItems = GameData.Get().GetPackItems(pack);

		if (packItems != null)
		{
			var idx = 0;
			foreach (var reward in rewards)
			{
				if (dict.TryGetValue(string.Format("RewardCount{0}", (idx + 1)), out packStr))
				{
					reward.Get<Text>("Value").text = LocalizerUtility.L("Popup_CollectingEvent_RewardCount", int.Parse(packStr));
				}

				// Slots read packItems by position, so the pack needs an entry for every slot in
				// rewards.
				var packItem = packItems[idx];
				if (packItem != null)
				{
					var resID = packItem.id;
					var resItem = ResourceManager.Get().GetItemByID(resID);

					var sprite = reward.Get<AnimatedSprite>("Reward");
					if (resItem != null)
					{
						if (resItem.unit != null)
						{
							sprite.enabled = true;
							sprite.resSprite = resItem.unit.resSprite;
							sprite.Play("down");
						}
						else
						{
							sprite.enabled = false;
							sprite.resSprite = null;
							// Items without a unit prefer their shop icon and fall back to the
							// normal sprite.
							sprite.uiImage.sprite = resItem.shopIcon != null ? resItem.shopIcon : resItem.sprite;
						}

						reward.Get<Text>("Name").text = resItem.name;
						if (packItem.count > 0)
						{
							reward.Get<Text>("Name").text += " " + LocalizerUtility.L("ItemCount_F", packItem.count);
						}
					}
					else if (resID == Constants.ItemIDs.GAME_MONEY)
					{
						sprite.enabled = false;
						sprite.resSprite = null;
						sprite.uiImage.sprite = sprCoin;
						reward.Get<Text>("Name").text = LocalizerUtility.L("GameMoney_F", packItem.count);
					}
					else if (resID == Constants.ItemIDs.CASH_MONEY)
					{
						sprite.enabled = false;
						sprite.resSprite = null;
						sprite.uiImage.sprite = sprRuby;
						reward.Get<Text>("Name").text = LocalizerUtility.L("CashMoney_F", packItem.count);
					}
				}

				// The check shows when rewardStep > idx, so rewardStep 2 checks slots 0 and 1.
				reward.Get<Image>("Check").SetActive(rewardStep > idx);

				++idx;
			}

			if (prevRewardStep != rewardStep)
			{
				// Newly reached slots are first unchecked, then checked again after a delay of i -
				// prevRewardStep: going from step 1 to 3, slot 1 shows at 0 and slot 2 at 1.
				// imgCheck is declared inside the loop so each delayed call sees its own image.
				for (var i = prevRewardStep; i < rewardStep; ++i)
				{
					var imgCheck = rewards[i].Get<Image>("Check");
					imgCheck.SetActive(false);

					Utility.Run(this, () =>
					{
						imgCheck.SetActive(true);

						contents.transform.DOShakePosition(0.3f, 2f);
					}, i - prevRewardStep);
				}

				MyGameManager.Get().SetWaitPopup(rewardStep - prevRewardStep);
			}
		}
	}

	public void OnRankTooltip()
	{
		// Nothing shows when the tooltip text localizes to an empty string.
		if (string.IsNullOrEmpty(LocalizerUtility.L("Popup_CollectingEvent_RankTooltip")))
			return;

		canvasRankTooltip.alpha = 0;

		canvasRankTooltip.DOFade(1f, 0.2f).OnComplete(() =>
		{
			// The five-second timer starts only after the fade-in completes.
			Utility.Run(this, () => OnRankTooltipOK(), 5f);
		});
	}

	public void OnRankTooltipOK()
	{
		// Fades out only if the tooltip is still visible.
		if (canvasRankTooltip.alpha > 0f)
			canvasRankTooltip.DOFade(0f, 0.2f);
	}
}
