/*
 * Settings are stored as 0/1 ints in PlayerPrefs. Initialize sets each toggle from the stored
 * value and subscribes to its changes; both that subscription and the OnToggle* handlers end in
 * Save, which writes the value, applies side effects (the left-handed flag, stopping music) and
 * rewrites the toggle's label.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 설정 (PlayerPrefs 에 둔다). showPrivateConfigs 면 내 계정 설정(panelPrivate)도 보인다.
/// </summary>
public class Popup_Settings : UIPopup
{
	public const string KEY_MUSIC       = "SETTING_MUSIC";
	public const string KEY_SOUND       = "SETTING_SOUND";
	public const string KEY_VIBRATION   = "SETTING_VIBRATION";
	public const string KEY_PUSH        = "SETTING_PUSH";
	/// <summary>MyGameManager 가 읽는 키</summary>
	public const string KEY_LEFT_HANDED = "LEFT_HANDED";

	public Toggle toggleMusic;
	public Toggle toggleSound;
	public Toggle toggleVibration;
	public GameObject panelPrivate;
	public Toggle togglePush;
	public Toggle toggleLeftHanded;
	public Text txtPlayerID;
	public Button btInvitationCode;

	/// <summary>설정이 켜져 있는지 (왼손잡이만 기본이 꺼짐)</summary>
	public static bool IsOn(string key)
	{
		// A missing key reads as on, except left-handed, which defaults to off; on a fresh install
		// music reads on and left-handed reads off.
		return PlayerPrefs.GetInt(key, key == KEY_LEFT_HANDED ? 0 : 1) == 1;
	}

	public void Initialize(bool showPrivateConfigs, bool useInvitationCode)
	{
		panelPrivate.SetActive(showPrivateConfigs);
		Utility.SetActive(btInvitationCode, useInvitationCode);

		MyPlayer myPlayer = MyGameManager.Get().myPlayer;
		txtPlayerID.text  = myPlayer != null ? "ID: " + myPlayer.id : string.Empty;

		Bind(toggleMusic, KEY_MUSIC);
		Bind(toggleSound, KEY_SOUND);
		Bind(toggleVibration, KEY_VIBRATION);
		Bind(togglePush, KEY_PUSH);
		Bind(toggleLeftHanded, KEY_LEFT_HANDED);
	}

	void Bind(Toggle toggle, string key)
	{
		// Toggles that are not assigned are skipped, so their keys keep whatever is stored.
		if (toggle == null)
			return;
		toggle.isOn = IsOn(key);
		ShowState(toggle, key);
		toggle.onValueChanged.AddListener(on => Save(toggle, key, on));
	}

	public void OnToggleMusic()      { Flip(toggleMusic, KEY_MUSIC); }
	public void OnToggleSound()      { Flip(toggleSound, KEY_SOUND); }
	public void OnToggleVibration()  { Flip(toggleVibration, KEY_VIBRATION); }
	public void OnTogglePush()       { Flip(togglePush, KEY_PUSH); }
	public void OnToggleLeftHanded() { Flip(toggleLeftHanded, KEY_LEFT_HANDED); }

	void Flip(Toggle toggle, string key)
	{
		PlayClick();
		// Flip inverts the stored value, not toggle.isOn; if Bind has subscribed the toggle,
		// setting isOn to a new value also runs Save through that listener before the Save below
		// writes the same value.
		bool on = !IsOn(key);
		if (toggle != null)
			toggle.isOn = on;
		Save(toggle, key, on);
	}

	void Save(Toggle toggle, string key, bool on)
	{
		PlayerPrefs.SetInt(key, on ? 1 : 0);
		PlayerPrefs.Save();
		if (key == KEY_LEFT_HANDED)
			MyGameManager.Get().enableLeftHanded = on;
		// Only switching music off acts at once; switching it on only stores the flag here.
		if (key == KEY_MUSIC && !on)
			AudioController.StopMusic();
		ShowState(toggle, key);
	}

	/// <summary>
	/// 토글의 Label 에 켜짐/꺼짐을 쓴다
	/// </summary>
	void ShowState(Toggle toggle, string key)
	{
		Text label = toggle != null ? Utility.Get<Text>(toggle, "Label") : null;
		if (label != null)
			label.text = LocalizerUtility.L(key) + ": " + LocalizerUtility.L(IsOn(key) ? "On" : "Off");
	}
}
