using UnityEngine;

/// <summary>
/// 농장 주인 세트 패널 (Scene_Game 이 보이고 숨긴다)
/// </summary>
public class Panel_FarmerSet : MonoBehaviour
{
}
