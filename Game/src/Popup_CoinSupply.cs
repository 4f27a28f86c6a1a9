/*
 * Fetches gift and coin progress from the server and shows each as a grade, a fill bar and a
 * percentage, and lets the player claim either reward. A successful claim fetches the info again
 * so the display follows the server. The last reply is kept for the coin help popup.
 */
using UnityEngine;
using UnityEngine.UI;

using network;

public class Popup_CoinSupply : UIPopup
{
	network.GetCoinSupplyInfo.Result _result;

	public Text txtGiftGrade;
	public Image imgGiftEXP;
	public Text txtGiftEXP;
	public Button btGiftReceive;

	public Text txtCoinGrade;
	public Image imgCoinEXP;
	public Text txtCoinEXP;
	public Button btCoinReceive;

	public override void Awake()
	{
		base.Awake();

		contents.SetActive(false);

		RequestUpdate();
	}

	void RequestUpdate()
	{
		WorldClient.Get().SendPacket(network.Packet.Type.GetCoinSupplyInfo, new network.GetCoinSupplyInfo(), packet =>
		{
			if (packet == null)
			{
				Hide();
				return;
			}

			// _result is kept for OnShowCoinHelp, which needs a reply to have arrived first.
			var result = _result = Utility.Get<network.GetCoinSupplyInfo.Result>(packet);

			contents.SetActive(true);

			txtGiftGrade.text = LocalizerUtility.L("Popup_CoinSupply_GiftLevel_" + result.giftLevel);
			// The float cast avoids integer division: giftMoney 30 of maxGiftMoney 120 fills 0.25
			// and shows 25%.
			imgGiftEXP.fillAmount = (float)result.giftMoney / result.maxGiftMoney;
			txtGiftEXP.text = Utility.SFormat("{0:n0}%", (float)result.giftMoney / result.maxGiftMoney * 100);

			txtCoinGrade.text = LocalizerUtility.L("Popup_CoinSupply_CoinLevel", LocalizerUtility.L("GameMoney_F", result.coinMoney));
			imgCoinEXP.fillAmount = (float)result.coinMoney / result.maxCoinMoney;
			txtCoinEXP.text = Utility.SFormat("{0:n0}%", (float)result.coinMoney / result.maxCoinMoney * 100);

			// The gift level is also saved to PlayerPrefs on every refresh.
			PlayerPrefs.SetInt("COIN_SUPPLY_GIFT_LEVEL", result.giftLevel);
			PlayerPrefs.Save();
		});
	}

	public void OnGetCoin()
	{
		// type 1 claims the coin reward and type 0 in OnGetGift claims the gift; the reply is read
		// as a GetCoinSupplyInfo.Result, and a null packet closes the popup.
		WorldClient.Get().SendPacket(Packet.Type.GetCoinSupplyReward, new GetCoinSupplyReward() { type = 1 }, packet =>
		{
			if (packet == null)
			{
				Hide();
				return;
			}

			var result = Utility.Get<GetCoinSupplyInfo.Result>(packet);

			MyGameManager.Get().HandleCommonStatus(result.status, result.message);

			if (StatusCode.IsSuccess(result.status))
			{
				RequestUpdate();
			}
		});
	}

	public void OnGetGift()
	{
		WorldClient.Get().SendPacket(Packet.Type.GetCoinSupplyReward, new GetCoinSupplyReward() { type = 0 }, packet =>
		{
			if (packet == null)
			{
				Hide();
				return;
			}

			var result = Utility.Get<GetCoinSupplyInfo.Result>(packet);

			MyGameManager.Get().HandleCommonStatus(result.status, result.message);

			if (StatusCode.IsSuccess(result.status))
			{
				RequestUpdate();
			}
		});
	}

	public void OnShowCoinHelp()
	{
		var tp = MyGameManager.Get().ShowPopup("Popup_CoinSupply_Help") as Popup_CoinSupply_Help;
		// Help type 1 is the coin page, which shows maxCoinMoney; type 0 is the gift page.
		tp.Initialize(1, _result.maxCoinMoney);
	}

	public void OnShowGiftHelp()
	{
		var tp = MyGameManager.Get().ShowPopup("Popup_CoinSupply_Help") as Popup_CoinSupply_Help;
		tp.Initialize(0, 0);
	}
}
