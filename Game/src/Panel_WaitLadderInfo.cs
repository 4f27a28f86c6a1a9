using UnityEngine;

/// <summary>
/// 랭크 게임 대기 중 안내 패널 (Scene_Game 이 보이고 숨긴다)
/// </summary>
public class Panel_WaitLadderInfo : MonoBehaviour
{
}
