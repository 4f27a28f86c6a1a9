/*
 * Shows a titled popup with one cloned button per dictionary entry, labelled with the key and
 * placed in the dictionary's sorted key order. Clicking a button runs its callback, if any, and
 * then hides the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using network;
using ProtoBuf;
 
public class Popup_Menu : UIPopup
{
	public Text txtTitle;
	public GameObject prefabButton;
	public ScrollRect scrollRect;
	public GameObject prefabScrollButton;
 
	public delegate void Callback();
	private Callback _callback;
 
	public void Initialize(string title, SortedDictionary<string, Callback> choices)
	{
		txtTitle.text           = title;
		// Both templates are hidden so that only the clones are visible.
		prefabButton.SetActive(false);
		prefabScrollButton.SetActive(false);
 
		GameObject prefab       = this.prefabButton;
		Utility.SetActive(scrollRect, false);
 
		foreach(KeyValuePair<string, Callback> choice in choices)
		{
			GameObject container = Utility.Clone(prefab, true);
 
			Utility.Get<Text>(container, "Text").text = choice.Key;
 
			Utility.Get<Button>(container).onClick.AddListener(() =>
			{
				// A null callback is allowed; that button then only closes the popup.
				if(choice.Value != null) choice.Value();
				this.Hide();
			});
		}
 
	}
 
	public override void OnCancel()
	{
		this.PlayClick();
		this.Hide();
	}
}
