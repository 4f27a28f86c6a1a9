using UnityEngine.UI;

/// <summary>
/// 채팅 입력칸. 모바일 자판을 따로 다루는 InputField
/// </summary>
public class InputFieldCustomKeyboard : InputField
{
}
