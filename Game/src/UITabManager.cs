using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 탭 버튼 묶음. 버튼을 누르면 selected 를 바꾸고 (pages 가 있으면 그 탭의 페이지만 켜고) onChanged 를 부른다.
/// </summary>
public class UITabManager : MonoBehaviour
{
	public Button[] buttons;
	/// <summary>탭별 페이지 (없어도 된다)</summary>
	public GameObject[] pages;
	public int selected = 0;
	public UnityEvent onChanged = new UnityEvent();
	/// <summary>탭 수의 최소 (buttons 가 이보다 적으면 탭 버튼을 만들어 채운다)</summary>
	public int defaultTabCount = 3;

	/// <summary>
	/// Setup runs in both Awake and Start. This set keeps each button from getting a second Select
	/// listener.
	/// </summary>
	private readonly HashSet<Button> _wired = new HashSet<Button>();

	public void Awake()
	{
		Setup();
	}

	public void Start()
	{
		Setup();
		ShowPages();
	}

	void Setup()
	{
		// Fewer than defaultTabCount buttons are topped up with generated tabs.
		if (buttons == null || buttons.Length < defaultTabCount)
			buttons = FindButtons();

		for (int i = 0; i < buttons.Length; ++i) {
			Button bt = buttons[i];
			if (bt == null || _wired.Contains(bt))
				continue;
			_wired.Add(bt);
			int index = i;
			bt.onClick.AddListener(() => Select(index));
		}
	}

	/// <summary>
	/// buttons 가 없으면 자식의 버튼을 탭으로 쓰고, defaultTabCount 보다 적으면 Text, On 을 가진 탭 버튼을 더 만든다.
	/// </summary>
	Button[] FindButtons()
	{
		List<Button> list = new List<Button>(buttons ?? new Button[0]);
		for (int i = 0; list.Count == 0 && i < transform.childCount; ++i) {
			Button bt = transform.GetChild(i).GetComponent<Button>();
			if (bt != null)
				list.Add(bt);
		}
		// One button with defaultTabCount 3 adds Tab1 and Tab2, each with empty Text and On
		// children.
		for (int i = list.Count; i < defaultTabCount; ++i) {
			GameObject go = new GameObject("Tab" + i);
			go.transform.SetParent(transform, false);
			list.Add(go.AddComponent<Button>());
			new GameObject("Text").AddComponent<Text>().transform.SetParent(go.transform, false);
			new GameObject("On").AddComponent<Image>().transform.SetParent(go.transform, false);
		}
		return list.ToArray();
	}

	public void Select(int index)
	{
		// Out-of-range indices are ignored.
		if (index < 0 || index >= buttons.Length)
			return;
		// Re-selecting the current tab refreshes pages but does not fire onChanged.
		bool changed = selected != index;
		selected = index;
		ShowPages();
		if (changed)
			onChanged.Invoke();
	}

	void ShowPages()
	{
		if (pages == null)
			return;
		// Only the page at selected stays active. Null entries are skipped.
		for (int i = 0; i < pages.Length; ++i)
			if (pages[i] != null)
				pages[i].SetActive(i == selected);
	}
}
