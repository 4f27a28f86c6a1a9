using UnityEngine;

/// <summary>
/// 맵 오브젝트의 트리거 충돌체에 붙는다
/// </summary>
public class MapObjectTrigger : MonoBehaviour
{
	public string objectName;
}
