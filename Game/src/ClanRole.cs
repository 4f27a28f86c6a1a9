using UnityEngine;
using network;

/// <summary>
/// 클랜 정보
/// </summary>
public class ClanRole
{
	/// <summary>
	/// 일반
	/// </summary>
	public const int NORMAL     = -1;
	/// <summary>
	/// 서브 마스터
	/// </summary>
	public const int SUB_MASTER = 800;
	/// <summary>
	/// 마스터
	/// </summary>
	public const int MASTER     = 1000;
}
