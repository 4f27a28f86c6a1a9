using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 켜져 있으면 Start 에서 같은 오브젝트의 Text 를 번역한다 (키 = key, 비어 있으면 Text 의 글).
/// 코드가 글을 직접 쓸 때는 enabled = false 로 끈다.
/// </summary>
public class UITranslator : MonoBehaviour
{
	public string key;

	public void Start()
	{
		if (!enabled)
			return;
		Text text = GetComponent<Text>();
		if (text == null)
			return;
		// An empty key takes the Text's current string and keeps it as the key.
		if (string.IsNullOrEmpty(key))
			key = text.text;
		if (!string.IsNullOrEmpty(key))
			text.text = LocalizerUtility.L(key);
	}
}
