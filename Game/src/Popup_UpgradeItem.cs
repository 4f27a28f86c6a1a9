using UnityEngine.UI;
using network;

/// <summary>
/// 아이템 강화: 아이템의 등급과 레벨을 보인다.
/// </summary>
public class Popup_UpgradeItem : UIPopup
{
	public Text txtTitle;
	public Text txtName;
	public Text txtLevel;

	private TItem _titem;

	public void Initialize(string title, TItem titem)
	{
		_titem = titem;
		ResourceItem resItem = ResourceManager.Get().GetItemByID(titem.dataID);
		txtTitle.text = title;
		txtName.text  = resItem != null ? resItem.name : titem.name;
		// The grade key is built from the number, e.g. grade 3 looks up "ItemGrade_3"; the level
		// goes through the "ItemLevel_F" format text.
		txtLevel.text = Utility.SFormat("{0} {1}", LocalizerUtility.L(Utility.SFormat("ItemGrade_{0}", titem.grade)), LocalizerUtility.L("ItemLevel_F", titem.level));
	}
}
