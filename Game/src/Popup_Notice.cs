/*
 * Displays a login notice from a LoginResult: its text, a custom button label, and an optional
 * image loaded from a URL that hides the text when present. The custom button opens the URL that
 * came with the notice, and tapping the image opens a localized link.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using network;
using ProtoBuf;
 
public class Popup_Notice : UIPopup
{
	private network.LoginResult _loginResult;
 
	public Text txtDetails;
	public Button btCustom;
	public GameObject panelImage;
	public Image image;
 
	public void Initialize(network.LoginResult lr)
	{
		_loginResult    = lr;
		txtDetails.text = lr.noticeText;
 
		Utility.Get<Text>(btCustom, "Text").text = lr.noticeButtonText;
 
		panelImage.SetActive(!String.IsNullOrEmpty(lr.noticeImageURL));
 
		if(!String.IsNullOrEmpty(lr.noticeImageURL))
		{
			TextureManagerUtility.LoadImage(image, lr.noticeImageURL, false, true, null);
			Utility.SetActive(txtDetails, false);
		}
		else
		{
			Utility.SetActive(txtDetails, true);
		}
	}
 
	public void OnCustomButton()
	{
		Application.OpenURL(_loginResult.noticeButtonURL);
	}
 
	public void OnClickImage()
	{
		Application.OpenURL(LocalizerUtility.L("CafeURL"));
	}
}
