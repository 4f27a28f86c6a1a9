/*
 * Shows the gift help page for type 0 or the coin page for type 1, titled by a key ending in the
 * type, and fills the coin how-to text with the given maximum.
 */
using UnityEngine;
using UnityEngine.UI;

using network;

public class Popup_CoinSupply_Help : UIPopup
{
	public Text txtTitle;
	public GameObject goGiftHelp;
	public GameObject goCoinHelp;

	public Text txtCoinHowto;

	public void Initialize(int type, long maxCoinMoney)
	{
		txtTitle.text = LocalizerUtility.L("Popup_CoinSupply_Help_" + type);

		goGiftHelp.SetActive(type == 0);
		goCoinHelp.SetActive(type == 1);

		if (type == 1)
		{
			txtCoinHowto.text = LocalizerUtility.L("Popup_CoinSupply_Howto", maxCoinMoney);
		}
	}
}
