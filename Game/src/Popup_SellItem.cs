using System;
using UnityEngine.UI;
using network;

/// <summary>
/// 아이템 팔기: 아이템과 그 값을 보인다. 고른 결과 (1 = 판다, 0 = 닫음) 를 callback 에 준다.
/// </summary>
public class Popup_SellItem : UIPopup
{
	public Text txtName;
	public Text txtDesc;

	private TItem _titem;
	private Action<int> _callback;

	public void Initialize(TItem titem, Action<int> callback)
	{
		_titem    = titem;
		_callback = callback;
		ResourceItem resItem = ResourceManager.Get().GetItemByID(titem.dataID);
		// Falls back to the TItem's own name and description when no resource item exists.
		txtName.text = resItem != null ? resItem.name : titem.name;
		txtDesc.text = resItem != null ? (string)resItem.desc : titem.desc;
	}

	public override void OnOK()
	{
		Close(1);
	}

	public override void OnCancel()
	{
		Close(0);
	}

	/// <summary>
	/// Hides first, then reports 1 for sell or 0 for cancel.
	/// </summary>
	void Close(int result)
	{
		PlayClick();
		Hide();
		if (_callback != null)
			_callback(result);
	}
}
