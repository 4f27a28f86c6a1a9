/*
 * Shows a player's profile card, either another player's or the local player's own. Both
 * Initialize overloads hide the contents and call RequestUpdate, which loads the profile picture
 * and asks the world server for the player's info. The reply fills in names, stats, ranks, sprites
 * and friend buttons, and for players with a ladder emblem a coroutine then fetches the weekly
 * ladder rank over HTTP. Friend actions, introduction edits and photo uploads send their own
 * requests and call RequestUpdate again on success, so the card shows the server's latest state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using network;
using ProtoBuf;
using SimpleJSON;
 
public class Popup_PlayerInfo : UIPopup
{
	/// <summary>
	/// Id of the shown player; it is compared with the local player's id to decide which editing
	/// controls apply.
	/// </summary>
	long _playerID;
 
	/// <summary>
	/// Latest player record, set by the TPlayer overload or by each successful info reply;
	/// OnFollow, OnAddFriend and OnChangeIntroduction read it, so it must be set before they run.
	/// </summary>
	network.TPlayer _tplayer;
 
	public Text txtName;
 
	public Text txtKills;
	public Text txtRescues;
	public Text txtSurvivals;
 
	public Text txtClanName;
	public Image imgNameTag;
 
	public AnimatedSprite charSprite;
	public AnimatedSprite petSprite;
	public Image imgPetShadow;
 
	public Text txtMonthlyRank;
	public Text txtWeeklyRank;
	public Text txtClanMonthlyRank;
	public Text txtClanWeeklyRank;
	public Text txtWeeklyFame;
 
	public Text txtStatus;
	public Button btFollow;
	public Button btAddFriend;
 
	public Text txtIntroduction;
 
	public Image imgLadderRankEmblem;
	public Sprite[] spriteLadderRankEmblems;
	public Text txtLadderRankEmblem;
	public Text txtLadderRank;
	public Text txtLadderRankInfo;
 
	public Image imgEXP;
	public Image imgEXPSlider;
	public Text txtEXP;
 
	public Button btImgProfile;
	public Image imgProfile;
	public Sprite spriteDefault;
 
	public Texture2D texDefaultEditor;		// 프로필 기본 이미지.
 
	public Text txtCardCaption;
 
	public void Initialize(TPlayer tplayer)
	{
		_tplayer    = tplayer;
		_playerID   = tplayer.id;
		this.contents.SetActive(false);
		this.RequestUpdate();
	}
 
	/// <summary>
	/// Only the id is known here, so _tplayer stays unset until the info reply arrives.
	/// </summary>
	public void Initialize(long playerID)
	{
		_playerID   = playerID;
		this.contents.SetActive(false);
		this.RequestUpdate();
	}
 
	public void RequestUpdate()
	{
		// The profile image button is enabled only when the card belongs to the local player.
		btImgProfile.interactable    = _playerID == MyGameManager.Get().myPlayer.id;
		
		TextureManagerUtility.LoadImage(imgProfile, "http://game.example//dynamic/profiles/" + _playerID + ".jpg", false, false, spriteDefault);
 
		WorldClient.Get().SendPacket(Packet.Type.GetPlayerInfo, new GetPlayerInfo()
		{
			playerID    = this._playerID
		},delegate(Packet packet)
		{
			// A null packet hides the popup; otherwise the contents are shown even if the status
			// check below fails, leaving them unfilled.
			if(packet == null)	{
				Hide();
				return;
			}
 
			contents.SetActive(true);
 
			GetPlayerInfoResult result = Utility.Get<GetPlayerInfoResult>(packet);
			if(StatusCode.IsSuccess(result.status))
			{
				_tplayer    = result.player;
 
				txtName.text    = Utility.GetColorPlayerLvAndName(result.player);	// 이름
		
				txtCardCaption.text = LocalizerUtility.L("CardCaption_F", result.player.@public.name);
 
				txtStatus.text  = result.player.friend != null ? result.player.friend.statusText : string.Empty;	// 상태 메시지
 
				// The experience bar is hidden on every successful reply.
				Utility.SetActive(imgEXP, false);	// 경험치 바.
				txtKills.text   = string.Empty + result.player.@public.kills;			// 킬 통계
				txtRescues.text = string.Empty + result.player.@public.rescues;			// 구조 통계
				txtSurvivals.text   = string.Empty + result.player.@public.survivals;		// 생존 통계
 
				// With no clan, the placeholder text still takes its colour from the record's clan
				// name colour.
				if(String.IsNullOrEmpty(result.player.@public.clanName))	// 클랜 정보가 없으면.
				{
					txtClanName.text    = LocalizerUtility.L("Clan_None");
					txtClanName.color   = Utility.ColorFrom(result.player.@public.clanNameColor);
				}
				else
				{
					txtClanName.text    = Utility.GetColorClanName(result.player);
				}
 
				txtWeeklyRank.text  = Utility.GetRankString(result.player.details.weeklyRank);
				txtMonthlyRank.text = Utility.GetRankString(result.player.details.monthlyRank);
 
				txtClanMonthlyRank.text = Utility.GetRankString(result.player.details.clanMonthlyRank);
				txtClanWeeklyRank.text  = Utility.GetRankString(result.player.details.clanWeeklyRank);
 
				txtWeeklyFame.text  = LocalizerUtility.L("{0:n0}", result.player.details.weekFame);
 
				txtIntroduction.text    = result.player.@public.introduction;	// 자기소개
 
				// Add Friend shows only for another player whose friend record exists but is not
				// mutual, and Follow only when the friendship is mutual; for example, friend
				// present and bothFriend false shows Add Friend and hides Follow.
				Utility.SetActive(btAddFriend, MyGameManager.Get().myPlayer.id != result.player.id && result.player.friend != null && !result.player.friend.bothFriend);
				Utility.SetActive(btFollow, result.player.friend != null && result.player.friend.bothFriend);
 
				ResourceUnit resAvatar = ResourceManager.Get().GetUnitByID(result.player.@public.avatarUnitID);
				// The avatar is shown only when its resource has a sprite; when the resource
				// exists, it plays facing down and is sized to the resource's width and height.
				Utility.SetActive(charSprite, resAvatar != null && resAvatar.resSprite != null);
				if(resAvatar != null)
				{
					charSprite.resSprite    = resAvatar != null ? resAvatar.resSprite : null;
					charSprite.Play("down");
					charSprite.uiImage.rectTransform.sizeDelta = new Vector2(resAvatar.width, resAvatar.height);
				}
 
				ResourceUnit resPet = ResourceManager.Get().GetUnitByID(result.player.@public.petUnitID);
				Utility.SetActive(petSprite, resPet != null && resPet.resSprite != null);
				Utility.SetActive(imgPetShadow, resPet != null && resPet.resSprite != null);
				if(resPet != null)
				{
					petSprite.resSprite = resPet.resSprite;
					petSprite.Play("down");
				}
 
				ResourceItem resNameTag = ResourceManager.Get().GetItemByID(result.player.@public.nameTagID);
				// An id that resolves to an item other than a name tag is treated as missing, so
				// the global default tag is shown instead.
				if(resNameTag != null && resNameTag.type != "NAMETAG")	resNameTag  = null;
				imgNameTag.sprite   = resNameTag != null ? resNameTag.nameTagSprite : GlobalData.Get().defaultNameTag;
 
 
				// Negative emblem values are clamped to 0 before indexing the sprite array and
				// building the localization key; for example, -1 gives index 0 and the key
				// LadderRank_0.
				int ladderRankEmblem    = Mathf.Max(result.player.@public.ladderRankEmblem, 0);
				imgLadderRankEmblem.sprite  = spriteLadderRankEmblems[ladderRankEmblem];
				txtLadderRankEmblem.text    =  LocalizerUtility.L(String.Format("LadderRank_{0}", ladderRankEmblem));
				// The ladder rank starts as GetRankString(-1) and is replaced only when
				// RequestRankUpdate succeeds, which is started only for emblems above 0.
				txtLadderRank.text  = Utility.GetRankString(-1);
				txtLadderRankInfo.text  = LocalizerUtility.L("Popup_Ladder_Stats_F", result.player.@public.ladderWins, result.player.@public.ladderLoses, result.player.@public.ladderEscapes);
 
				if(ladderRankEmblem > 0)	StartCoroutine(RequestRankUpdate());
			}
		}, true);
	}
 
	/// <summary>
	/// Shows the loading indicator while fetching this week's ranking for _playerID, then writes
	/// the rank found under mine.rank; on a network error the placeholder set in RequestUpdate
	/// stays.
	/// </summary>
	public IEnumerator RequestRankUpdate()
	{
		MyGameManager.Get().ShowLoading();
		using WWW www = new WWW(Utility.SFormat("http://rank.example/ranking.php?tab={0}&range={1}&playerID={2}", new object[] { "rank", "thisWeek", this._playerID }));
		yield return www;
		MyGameManager.Get().HideLoading();
 
		if(!String.IsNullOrEmpty(www.error))	yield break;
		SimpleJSON.JSONNode jsonData = SimpleJSON.JSON.Parse(www.text);
 
		txtLadderRank.text  = Utility.GetRankString(jsonData["mine"]["rank"].AsInt);
	}
 
	public void OnStats()
	{
	}
 
	public void OnFollow()
	{
		WorldClient.Get().SendPacket(Packet.Type.FollowFriend, new FollowFriend()
		{
			playerID    = _tplayer.id
		},delegate(Packet packet)
		{
			// A null packet is ignored; any server message is shown whatever the status.
			if( packet == null) return;
 
			FollowFriendResult result = Utility.Get<FollowFriendResult>(packet);
			if(!String.IsNullOrEmpty(result.message))	MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message);
		}, true);
	}
 
	public void OnAddFriend()
	{
		WorldClient.Get().SendPacket(Packet.Type.AddFriend, new AddFriend()
		{
			playerID    = _tplayer.id
		},delegate(Packet packet)
		{
			if( packet == null) return;
 
			AddFriendResult result = Utility.Get<AddFriendResult>(packet);
			if(!String.IsNullOrEmpty(result.message))	MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message);
 
			// A successful add fetches the card again so the friend buttons update.
			if(StatusCode.IsSuccess(result.status))
			{
				RequestUpdate();
			}
		}, true);
	}
 
	public void OnChangeIntroduction()
	{
		this.PlayClick();
 
		// Only the card's owner may edit the introduction, though the click sound plays either
		// way.
		if(MyGameManager.Get().myPlayer.id != _playerID) return;
 
		Popup_Input popup   = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
		// The input field starts with the current introduction.
		popup.text      = _tplayer.@public.introduction;
		popup.Initialize(LocalizerUtility.L("Popup_ChangeIntroduction_Title"), (text) =>
		{
			WorldClient.Get().SendPacket(Packet.Type.ChangeIntroduction, new ChangeIntroduction()
			{
				text    = text
			},delegate(Packet packet)
			{
				if(packet == null) return;
 
				ChangeIntroduction.Result result = Utility.Get<ChangeIntroduction.Result>(packet);
				if(!String.IsNullOrEmpty(result.message))	MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message);
 
				if(StatusCode.IsSuccess(result.status))
				{
					popup.Hide();

					RequestUpdate();
 
					// The reply's text goes both to the label and to the cached record, so a later
					// edit starts from the new value even before RequestUpdate's reply arrives.
					txtIntroduction.text   = this._tplayer.@public.introduction     = result.introduction;
 
					Scene_Base scene    = MyGameManager.Get().scene;
					// When the current scene is the clan scene, it is asked to refresh as well.
					if(scene is Scene_Clan)		((Scene_Clan) scene).RequestUpdate();
				}
			}, true);
			// The handler returns false; the input popup is hidden explicitly from the reply
			// handler, and only after a successful change.
			return false;
		}, 64, string.Empty);
	}
 
	public void OnChangePhoto()
	{
		// Asks the platform for a 500 by 500 picture; when the returned sprite is null or
		// destroyed, texDefaultEditor is uploaded instead.
		PlatformManager.PickImage(500, 500, (sprite) =>
		{
			StartCoroutine(UploadImage(sprite ? sprite.texture : texDefaultEditor));
		});
	}
 
	/// <summary>
	/// 프로필 이미지를 업로드.
	/// </summary>
	private IEnumerator UploadImage(Texture2D tex)
	{
		// 폼에 이미지 넣음
		WWWForm form = new WWWForm();
		form.AddField("playerID", string.Empty + MyGameManager.Get().myPlayer.id);
		// The file field is added only for a non-null texture; otherwise the form carries just the
		// player id.
		if(tex)	form.AddBinaryData("file", tex.EncodeToJPG(100));
 
		using WWW www = new WWW("http://game.example/upload_profile_image.php", form);
		
		ShowLoading();
		yield return www;
		HideLoading();
 
		// Upload errors are only logged, and the card is refreshed only after a successful upload.
		if(!string.IsNullOrEmpty(www.error))
		{
			Debug.LogWarning(www.error);
			yield break;
		}
		
		RequestUpdate();
	}
}
